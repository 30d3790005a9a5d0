using System;
using System.Windows.Forms;

namespace Gateway
{
    public partial class settingsForm : Form
    {
        /// <summary>
        /// sets the visible state of the diagnosticsStartupCheckBox
        /// </summary>
        /// <param name="visible">
        /// true to make checkbox visible, false to make it not visible
        /// </param>
        private void setDiagnosticsStartupCheckBoxVisibleState(bool visible)
        {
            // InvokeRequired is true only when the caller is not on the thread that owns the
            // control's handle. Before any handle exists it reports false, so the property is then
            // set directly on the calling thread.
            if (diagnosticsStartupCheckBox.InvokeRequired)
            {
                // Invoke is synchronous. The calling thread waits while the UI thread runs this
                // same method again, where InvokeRequired is false and the assignment happens. A
                // caller must not hold anything the UI thread is waiting for, or both threads
                // stop.
                diagnosticsStartupCheckBox.Invoke(new Action<bool>(this.setDiagnosticsStartupCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                // Here the visible argument sets Visible. Hiding the box leaves its Checked and
                // Enabled values untouched.
                diagnosticsStartupCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// sets the enabled state of the downloadStartupCheckBox
        /// </summary>
        /// <param name="enabled">
        /// true to make checkbox enabled, false to make it not enabled
        /// </param>
        private void setDownloadStartupCheckBoxEnabledState(bool enabled)
        {
            // Calls from a worker thread are marshalled to the UI thread, because a control may
            // only be changed on the thread that created it.
            if (downloadStartupCheckBox.InvokeRequired)
            {
                // If the dialog's handle has already been destroyed, Invoke throws and the
                // exception reaches the calling thread.
                downloadStartupCheckBox.Invoke(new Action<bool>(this.setDownloadStartupCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                // A disabled checkbox still keeps and reports its Checked value; only user clicks
                // are blocked.
                downloadStartupCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// sets the visible state of the downloadStartupCheckBox
        /// </summary>
        /// <param name="visible">
        /// true to make checkbox visible, false to make it not visible
        /// </param>
        private void setDownloadStartupCheckBoxVisibleState(bool visible)
        {
            // Same marshalling as the enabled setter; the flag here controls visibility only.
            if (downloadStartupCheckBox.InvokeRequired)
            {
                downloadStartupCheckBox.Invoke(new Action<bool>(this.setDownloadStartupCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                downloadStartupCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// sets the enabled state of the toolHistoryStartupCheckBox
        /// </summary>
        /// <param name="enabled">
        /// true to make checkbox enabled, false to make it not enabled
        /// </param>
        private void setToolHistoryStartupCheckBoxEnabledState(bool enabled)
        {
            // Calls from any thread are allowed; off the UI thread the call is forwarded and the
            // caller waits for it.
            if (toolHistoryStartupCheckBox.InvokeRequired)
            {
                toolHistoryStartupCheckBox.Invoke(new Action<bool>(this.setToolHistoryStartupCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                // Code can still change Checked on this box while it is disabled.
                toolHistoryStartupCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// sets the visible state of the toolHistoryStartupCheckBox
        /// </summary>
        /// <param name="visible">
        /// true to make checkbox visible, false to make it not visible
        /// </param>
        private void setToolHistoryStartupCheckBoxVisibleState(bool visible)
        {
            // Visibility and enabled state are set by separate methods, and neither one changes
            // the other.
            if (toolHistoryStartupCheckBox.InvokeRequired)
            {
                toolHistoryStartupCheckBox.Invoke(new Action<bool>(this.setToolHistoryStartupCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                toolHistoryStartupCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// sets the enabled state of the programStartupCheckBox
        /// </summary>
        /// <param name="enabled">
        /// true to make checkbox enabled, false to make it not enabled
        /// </param>
        private void setProgramStartupCheckBoxEnabledState(bool enabled)
        {
            // Forwards to the UI thread when needed, then sets Enabled there.
            if (programStartupCheckBox.InvokeRequired)
            {
                programStartupCheckBox.Invoke(new Action<bool>(this.setProgramStartupCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                programStartupCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// sets the visible state of the programStartupCheckBox
        /// </summary>
        /// <param name="visible">
        /// true to make checkbox visible, false to make it not visible
        /// </param>
        private void setProgramStartupCheckBoxVisibleState(bool visible)
        {
            // Hidden controls take no focus or clicks, but their values remain readable.
            if (programStartupCheckBox.InvokeRequired)
            {
                programStartupCheckBox.Invoke(new Action<bool>(this.setProgramStartupCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                programStartupCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// sets the enabled state of the debugStartupCheckBox
        /// </summary>
        /// <param name="enabled">
        /// true to make checkbox enabled, false to make it not enabled
        /// </param>
        private void setDebugStartupCheckBoxEnabledState(bool enabled)
        {
            // The forwarded call passes enabled boxed in a one-element array, matching the single
            // bool parameter of the delegate.
            if (debugStartupCheckBox.InvokeRequired)
            {
                debugStartupCheckBox.Invoke(new Action<bool>(this.setDebugStartupCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                debugStartupCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// sets the visible state of the debugStartupCheckBox
        /// </summary>
        /// <param name="visible">
        /// true to make checkbox visible, false to make it not visible
        /// </param>
        private void setDebugStartupCheckBoxVisibleState(bool visible)
        {
            // Only Visible changes here. Enabled is set by setDebugStartupCheckBoxEnabledState.
            if (debugStartupCheckBox.InvokeRequired)
            {
                debugStartupCheckBox.Invoke(new Action<bool>(this.setDebugStartupCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                debugStartupCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// sets the enabled state of the advancedCommunicationsCheckBox
        /// </summary>
        /// <param name="enabled">
        /// true to make checkbox enabled, false to make it not enabled
        /// </param>
        private void setAdvancedCommunicationsCheckBoxEnabledState(bool enabled)
        {
            // A call from a background thread blocks until the UI thread has applied the change.
            if (advancedCommunicationsCheckBox.InvokeRequired)
            {
                advancedCommunicationsCheckBox.Invoke(new Action<bool>(this.setAdvancedCommunicationsCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                advancedCommunicationsCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// sets the visible state of the advancedCommunicationsCheckBox
        /// </summary>
        /// <param name="visible">
        /// true to make checkbox visible, false to make it not visible
        /// </param>
        private void setAdvancedCommunicationsCheckBoxVisibleState(bool visible)
        {
            // Same pattern as the other visibility setters: forward when off the UI thread, assign
            // when on it.
            if (advancedCommunicationsCheckBox.InvokeRequired)
            {
                advancedCommunicationsCheckBox.Invoke(new Action<bool>(this.setAdvancedCommunicationsCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                advancedCommunicationsCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// sets the enabled state of the displaySecondaryBarCheckBox
        /// </summary>
        /// <param name="enabled">
        /// true to make checkbox enabled, false to make it not enabled
        /// </param>
        private void setDisplaySecondaryBarCheckBoxEnabledState(bool enabled)
        {
            // Once on the UI thread, InvokeRequired is false and the call does not recurse again.
            if (displaySecondaryBarCheckBox.InvokeRequired)
            {
                displaySecondaryBarCheckBox.Invoke(new Action<bool>(this.setDisplaySecondaryBarCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                displaySecondaryBarCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// sets the visible state of the displaySecondaryBarCheckBox
        /// </summary>
        /// <param name="visible">
        /// true to make checkbox visible, false to make it not visible
        /// </param>
        private void setDisplaySecondaryBarCheckBoxVisibleState(bool visible)
        {
            // Hiding the box does not clear its Checked value.
            if (displaySecondaryBarCheckBox.InvokeRequired)
            {
                displaySecondaryBarCheckBox.Invoke(new Action<bool>(this.setDisplaySecondaryBarCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                displaySecondaryBarCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// sets the enabled state of the communicationWindowCheckBox
        /// </summary>
        /// <param name="enabled">
        /// true to make checkbox enabled, false to make it not enabled
        /// </param>
        private void setCommunicationWindowCheckBoxEnabledState(bool enabled)
        {
            // This box has separate setters for Enabled, Visible and Checked; each one changes
            // only its own property.
            if (communicationWindowCheckBox.InvokeRequired)
            {
                communicationWindowCheckBox.Invoke(new Action<bool>(this.setCommunicationWindowCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                communicationWindowCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// sets the visible state of the communicationWindowCheckBox
        /// </summary>
        /// <param name="visible">
        /// true to make checkbox visible, false to make it not visible
        /// </param>
        private void setCommunicationWindowCheckBoxVisibleState(bool visible)
        {
            // Marshalled like the enabled setter for the same checkbox.
            if (communicationWindowCheckBox.InvokeRequired)
            {
                communicationWindowCheckBox.Invoke(new Action<bool>(this.setCommunicationWindowCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                communicationWindowCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// sets the enabled state of the themeComboBox
        /// </summary>
        /// <param name="enabled">
        /// true to make combobox enabled, false to make it not enabled
        /// </param>
        private void setThemeComboBoxEnabledState(bool enabled)
        {
            // Disabling the combo box keeps its current selection. Only user changes are blocked,
            // and code can still set the selection.
            if (themeComboBox.InvokeRequired)
            {
                themeComboBox.Invoke(new Action<bool>(this.setThemeComboBoxEnabledState), new object[] { enabled });
            }
            else
            {
                themeComboBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// sets the visible state of the themeComboBox
        /// </summary>
        /// <param name="visible">
        /// true to make combobox visible, false to make it not visible
        /// </param>
        private void setThemeComboBoxVisibleState(bool visible)
        {
            // A hidden combo box still holds its selected item.
            if (themeComboBox.InvokeRequired)
            {
                themeComboBox.Invoke(new Action<bool>(this.setThemeComboBoxVisibleState), new object[] { visible });
            }
            else
            {
                themeComboBox.Visible = visible;
            }
        }

        /// <summary>
        /// sets the enabled state of the languageComboBox
        /// </summary>
        /// <param name="enabled">
        /// true to make combobox enabled, false to make it not enabled
        /// </param>
        private void setLanguageComboBoxEnabledState(bool enabled)
        {
            // Forwarded to the UI thread when called from elsewhere.
            if (languageComboBox.InvokeRequired)
            {
                languageComboBox.Invoke(new Action<bool>(this.setLanguageComboBoxEnabledState), new object[] { enabled });
            }
            else
            {
                languageComboBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// sets the visible state of the languageComboBox
        /// </summary>
        /// <param name="visible">
        /// true to make combobox visible, false to make it not visible
        /// </param>
        private void setLanguageComboBoxVisibleState(bool visible)
        {
            // Changes visibility only. The list and its selection stay as they are.
            if (languageComboBox.InvokeRequired)
            {
                languageComboBox.Invoke(new Action<bool>(this.setLanguageComboBoxVisibleState), new object[] { visible });
            }
            else
            {
                languageComboBox.Visible = visible;
            }
        }

        /// <summary>
        /// gets the "enabled" state of the "defaultsBtn" button
        /// </summary>
        /// <returns>
        /// <c>true</c> if the button is enabled, otherwise <c>false</c>.
        /// </returns>
        private bool getDefaultsButtonEnabledState()
        {
            if (defaultsBtn.InvokeRequired)
            {
                // Invoke hands back the delegate's result as an object, so the bool arrives boxed
                // and the cast unboxes it. The calling thread waits until the UI thread has read
                // the value.
                return (bool)defaultsBtn.Invoke(new Func<bool>(this.getDefaultsButtonEnabledState));
            }
            else
            {
                // Enabled reads false while a parent container is disabled, even if this button's
                // own flag is true. So this can report false right after
                // setDefaultsButtonEnabledState(true).
                return defaultsBtn.Enabled;
            }
        }

        /// <summary>
        /// set the "Enabled" state of the "Defaults" button
        /// </summary>
        /// <param name="enabled">
        /// "true" to set button to "enabled", "false" to set it to "disabled."
        /// </param>
        private void setDefaultsButtonEnabledState(bool enabled)
        {
            // When enabled, the image swap below has to run on the UI thread too, so the whole
            // body is forwarded, not just the Enabled assignment.
            if (defaultsBtn.InvokeRequired)
            {
                defaultsBtn.Invoke(new Action<bool>(this.setDefaultsButtonEnabledState), new object[] { enabled });
            }
            else
            {
                //set value
                defaultsBtn.Enabled = enabled;

                // The background image does not follow Enabled on its own, so it is swapped here.
                // Both assignments run in the same UI-thread call, so no paint falls between them
                // and the button is never drawn with the new state and the old picture.
                if (enabled)
                    defaultsBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else
                    defaultsBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;

            }
        }

        /// <summary>
        /// set the "Visible" state of the "Defaults" button
        /// </summary>
        /// <param name="visible">
        /// "true" to set button to "Visible", "false" to set it to NOT visible
        /// </param>
        private void setDefaultsButtonVisibleState(bool visible)
        {
            // Visibility alone does not touch the background image. A hidden button keeps
            // whichever picture its last enabled change set.
            if (defaultsBtn.InvokeRequired)
            {
                defaultsBtn.Invoke(new Action<bool>(this.setDefaultsButtonVisibleState), new object[] { visible });
            }
            else
            {
                //set value
                defaultsBtn.Visible = visible;
            }
        }

        /// <summary>
        /// gets the "enabled" state of the "importSettingsBtn" button
        /// </summary>
        /// <returns>
        /// <c>true</c> if the button is enabled, otherwise <c>false</c>.
        /// </returns>
        private bool getImportSettingsButtonEnabledState()
        {
            // The result comes back from the UI thread as a boxed bool.
            if (importSettingsBtn.InvokeRequired)
            {
                return (bool)importSettingsBtn.Invoke(new Func<bool>(this.getImportSettingsButtonEnabledState));
            }
            else
            {
                return importSettingsBtn.Enabled;
            }
        }

        /// <summary>
        /// set the "Enabled" state of the "importSettings" button
        /// </summary>
        /// <param name="enabled">
        /// "true" to set button to "enabled", "false" to set it to "disabled."
        /// </param>
        private void setImportSettingsButtonEnabledState(bool enabled)
        {
            // Forwarded to the UI thread together with its image change.
            if (importSettingsBtn.InvokeRequired)
            {
                importSettingsBtn.Invoke(new Action<bool>(this.setImportSettingsButtonEnabledState), new object[] { enabled });
            }
            else
            {
                //set value
                importSettingsBtn.Enabled = enabled;

                // Same pairing as the Defaults button: enabled shows DebugButtonImage and disabled
                // shows ButtonImageDisabled. Setting importSettingsBtn.Enabled anywhere else
                // leaves the old picture in place.
                if (enabled)
                    importSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else
                    importSettingsBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;

            }
        }

        /// <summary>
        /// set the "Visible" state of the "import Settings" button
        /// </summary>
        /// <param name="visible">
        /// "true" to set button to "Visible", "false" to set it to NOT visible
        /// </param>
        private void setImportSettingsButtonVisibleState(bool visible)
        {
            // Hiding the button leaves its Enabled flag and picture as they were.
            if (importSettingsBtn.InvokeRequired)
            {
                importSettingsBtn.Invoke(new Action<bool>(this.setImportSettingsButtonVisibleState), new object[] { visible });
            }
            else
            {
                //set value
                importSettingsBtn.Visible = visible;
            }
        }

        /// <summary>
        /// gets the "enabled" state of the "exportSettingsBtn" button
        /// </summary>
        /// <returns>
        /// <c>true</c> if the button is enabled, otherwise <c>false</c>.
        /// </returns>
        private bool getExportSettingsButtonEnabledState()
        {
            // This read is synchronous: a background caller waits for the UI thread to answer.
            if (exportSettingsBtn.InvokeRequired)
            {
                return (bool)exportSettingsBtn.Invoke(new Func<bool>(this.getExportSettingsButtonEnabledState));
            }
            else
            {
                return exportSettingsBtn.Enabled;
            }
        }

        /// <summary>
        /// set the "Enabled" state of the "exportSettings" button
        /// </summary>
        /// <param name="enabled">
        /// "true" to set button to "enabled", "false" to set it to "disabled."
        /// </param>
        private void setExportSettingsButtonEnabledState(bool enabled)
        {
            // Enabled and the matching picture are set together on the UI thread.
            if (exportSettingsBtn.InvokeRequired)
            {
                exportSettingsBtn.Invoke(new Action<bool>(this.setExportSettingsButtonEnabledState), new object[] { enabled });
            }
            else
            {
                //set value
                exportSettingsBtn.Enabled = enabled;

                // Keep this image swap next to the Enabled assignment. Both must change in the
                // same UI-thread call for the picture to match the state.
                if (enabled)
                    exportSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else
                    exportSettingsBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;

            }
        }

        /// <summary>
        /// set the "Visible" state of the "export Settings" button
        /// </summary>
        /// <param name="visible">
        /// "true" to set button to "Visible", "false" to set it to NOT visible
        /// </param>
        private void setExportSettingsButtonVisibleState(bool visible)
        {
            // Only visibility changes; the picture tracks Enabled, not Visible.
            if (exportSettingsBtn.InvokeRequired)
            {
                exportSettingsBtn.Invoke(new Action<bool>(this.setExportSettingsButtonVisibleState), new object[] { visible });
            }
            else
            {
                //set value
                exportSettingsBtn.Visible = visible;
            }
        }

        /// <summary>
        /// gets the "enabled" state of the "browse" button
        /// </summary>
        /// <returns>
        /// <c>true</c> if the button is enabled, otherwise <c>false</c>.
        /// </returns>
        private bool getBrowseButtonEnabledState()
        {
            // Reports false while any parent of browseBtn is disabled.
            if (browseBtn.InvokeRequired)
            {
                return (bool)browseBtn.Invoke(new Func<bool>(this.getBrowseButtonEnabledState));
            }
            else
            {
                return browseBtn.Enabled;
            }
        }

        /// <summary>
        /// set the "Enabled" state of the "browse" button
        /// </summary>
        /// <param name="enabled">
        /// "true" to set button to "enabled", "false" to set it to "disabled."
        /// </param>
        private void setBrowseButtonEnabledState(bool enabled)
        {
            // Off the UI thread the call is forwarded, so the picture swap also happens on the UI
            // thread.
            if (browseBtn.InvokeRequired)
            {
                browseBtn.Invoke(new Action<bool>(this.setBrowseButtonEnabledState), new object[] { enabled });
            }
            else
            {
                //set value
                browseBtn.Enabled = enabled;

                // The enabled and disabled pictures are the same two shared images used by the
                // other buttons here.
                if (enabled)
                    browseBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else
                    browseBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;

            }
        }


        /// <summary>
        /// set the "Visible" state of the "browse" button
        /// </summary>
        /// <param name="visible">
        /// "true" to set button to "Visible", "false" to set it to NOT visible
        /// </param>
        private void setBrowseButtonVisibleState(bool visible)
        {
            // A hidden button keeps its enabled state and picture.
            if (browseBtn.InvokeRequired)
            {
                browseBtn.Invoke(new Action<bool>(this.setBrowseButtonVisibleState), new object[] { visible });
            }
            else
            {
                //set value
                browseBtn.Visible = visible;
            }
        }

        /// <summary>
        /// gets the "enabled" state of the "format" button
        /// </summary>
        /// <returns>
        /// <c>true</c> if the button is enabled, otherwise <c>false</c>.
        /// </returns>
        private bool getFormatButtonEnabledState()
        {
            // Returns the value as seen on the UI thread at the moment of the forwarded call.
            if (formatBtn.InvokeRequired)
            {
                return (bool)formatBtn.Invoke(new Func<bool>(this.getFormatButtonEnabledState));
            }
            else
            {
                return formatBtn.Enabled;
            }
        }

        /// <summary>
        /// set the "Enabled" state of the "Format" button
        /// </summary>
        /// <param name="enabled">
        /// "true" to set button to "enabled", "false" to set it to "disabled."
        /// </param>
        private void setFormatButtonEnabledState(bool enabled)
        {
            // The image swap below runs on the UI thread through this forwarding.
            if (formatBtn.InvokeRequired)
            {
                formatBtn.Invoke(new Action<bool>(this.setFormatButtonEnabledState), new object[] { enabled });
            }
            else
            {
                //set value
                formatBtn.Enabled = enabled;

                // The formatBtn picture is tied to its Enabled flag only through this method, so
                // route every enable or disable of the button through it.
                if (enabled)
                    formatBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else
                    formatBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;

            }
        }


        /// <summary>
        /// set the "Visible" state of the "Format" button
        /// </summary>
        /// <param name="visible">
        /// "true" to set button to "Visible", "false" to set it to NOT visible
        /// </param>
        private void setFormatButtonVisibleState(bool visible)
        {
            // Visibility only; Enabled and the background image are left alone.
            if (formatBtn.InvokeRequired)
            {
                formatBtn.Invoke(new Action<bool>(this.setFormatButtonVisibleState), new object[] { visible });
            }
            else
            {
                //set value
                formatBtn.Visible = visible;
            }
        }

        /// <summary>
        /// gets the "enabled" state of the "backup/import" button
        /// </summary>
        /// <returns>
        /// <c>true</c> if the button is enabled, otherwise <c>false</c>.
        /// </returns>
        private bool getBackupButtonEnabledState()
        {
            // A background caller blocks until the UI thread has read backupBtn.Enabled.
            if (backupBtn.InvokeRequired)
            {
                return (bool)backupBtn.Invoke(new Func<bool>(this.getBackupButtonEnabledState));
            }
            else
            {
                return backupBtn.Enabled;
            }
        }

        /// <summary>
        /// set the "Enabled" state of the "backup/import" button
        /// </summary>
        /// <param name="enabled">
        /// "true" to set button to "enabled", "false" to set it to "disabled."
        /// </param>
        private void setBackupButtonEnabledState(bool enabled)
        {
            // Forwarded when needed so the Enabled change and the image change happen together.
            if (backupBtn.InvokeRequired)
            {
                backupBtn.Invoke(new Action<bool>(this.setBackupButtonEnabledState), new object[] { enabled });
            }
            else
            {
                //set value
                backupBtn.Enabled = enabled;

                // The backupBtn picture changes only here, together with Enabled.
                if (enabled)
                    backupBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else
                    backupBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;

            }
        }


        /// <summary>
        /// set the "Visible" state of the "backup/import" button
        /// </summary>
        /// <param name="visible">
        /// "true" to set button to "Visible", "false" to set it to NOT visible
        /// </param>
        private void setBackupButtonVisibleState(bool visible)
        {
            // Hiding backupBtn does not change its Enabled flag.
            if (backupBtn.InvokeRequired)
            {
                backupBtn.Invoke(new Action<bool>(this.setBackupButtonVisibleState), new object[] { visible });
            }
            else
            {
                //set value
                backupBtn.Visible = visible;
            }
        }

        /// <summary>
        /// gets the "enabled" state of the "OK" button
        /// </summary>
        /// <returns>
        /// <c>true</c> if the button is enabled, otherwise <c>false</c>.
        /// </returns>
        private bool getOKButtonEnabledState()
        {
            // The cast unboxes the object that Invoke returns.
            if (okBtn.InvokeRequired)
            {
                return (bool)okBtn.Invoke(new Func<bool>(this.getOKButtonEnabledState));
            }
            else
            {
                return okBtn.Enabled;
            }
        }

        /// <summary>
        /// set the "Enabled" state of the "OK" button
        /// </summary>
        /// <param name="enabled">
        /// "true" to set okBtn to "enabled", "false" to set it to "disabled."
        /// </param>
        private void setOKButtonEnabledState(bool enabled)
        {
            // Enabled and the picture are set in one UI-thread call.
            if (okBtn.InvokeRequired)
            {
                okBtn.Invoke(new Action<bool>(this.setOKButtonEnabledState), new object[] { enabled });
            }
            else
            {
                //set value
                okBtn.Enabled = enabled;

                // okBtn gets the same two shared images as the other buttons. Only the reference
                // is replaced, nothing is disposed.
                if (enabled)
                    okBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
                else
                    okBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;

            }
        }


        /// <summary>
        /// set the "Visible" state of the "OK" button
        /// </summary>
        /// <param name="visible">
        /// "true" to set okBtn to "Visible", "false" to set it to NOT visible
        /// </param>
        private void setOKButtonVisibleState(bool visible)
        {
            // Only Visible changes; a hidden OK button keeps its enabled picture.
            if (okBtn.InvokeRequired)
            {
                okBtn.Invoke(new Action<bool>(this.setOKButtonVisibleState), new object[] { visible });
            }
            else
            {
                //set value
                okBtn.Visible = visible;
            }
        }


        /// <summary>
        /// set the "Checked" state of the "dataSmoothingCheckBox" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set checkbox to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setDataSmoothingCheckBoxCheckedState(bool isChecked)
        {
            // Assigning Checked raises CheckedChanged only when the value really changes. Any
            // handler runs on the UI thread before Invoke lets a waiting caller continue.
            if (dataSmoothingCheckBox.InvokeRequired)
            {
                dataSmoothingCheckBox.Invoke(new Action<bool>(this.setDataSmoothingCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                dataSmoothingCheckBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "dataSmoothingCheckBox" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getDataSmoothingCheckBoxCheckedState()
        {
            // Reads Checked on the UI thread and hands it back boxed to the caller.
            if (dataSmoothingCheckBox.InvokeRequired)
            {
                return (bool)dataSmoothingCheckBox.Invoke(new Func<bool>(this.getDataSmoothingCheckBoxCheckedState));
            }
            else
            {
                // CheckBox.Checked is also true for the Indeterminate state. If the box is ever
                // three-state, this getter cannot tell Indeterminate from Checked.
                return dataSmoothingCheckBox.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "encodeDataFilesCheckBox" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set checkbox to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setEncodeDataFileCheckBoxCheckedState(bool isChecked)
        {
            // Setting Checked to true also sets CheckState to Checked, replacing any Indeterminate
            // state.
            if (encodeDataFilesCheckBox.InvokeRequired)
            {
                encodeDataFilesCheckBox.Invoke(new Action<bool>(this.setEncodeDataFileCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                encodeDataFilesCheckBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "encodeDataFilesCheckBox" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getEncodeDataFileCheckBoxCheckedState()
        {
            // A background caller waits here for the UI thread's answer.
            if (encodeDataFilesCheckBox.InvokeRequired)
            {
                return (bool)encodeDataFilesCheckBox.Invoke(new Func<bool>(this.getEncodeDataFileCheckBoxCheckedState));
            }
            else
            {
                return encodeDataFilesCheckBox.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "elapsedTimeRadioButton" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set the radiobutton to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setElapsedTimeRadioButtonCheckedState(bool isChecked)
        {
            // With AutoCheck on, checking this radio button clears the other radio buttons in the
            // same container. Passing false only clears this one and selects nothing else, so the
            // group can end up with no choice made.
            if (elapsedTimeRadioButton.InvokeRequired)
            {
                elapsedTimeRadioButton.Invoke(new Action<bool>(this.setElapsedTimeRadioButtonCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                elapsedTimeRadioButton.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "elapsedTimeRadioButton" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getElapsedTimeRadioButtonCheckedState()
        {
            // true only for the one radio button in the time-format group that is selected.
            if (elapsedTimeRadioButton.InvokeRequired)
            {
                return (bool)elapsedTimeRadioButton.Invoke(new Func<bool>(this.getElapsedTimeRadioButtonCheckedState));
            }
            else
            {
                return elapsedTimeRadioButton.Checked;
            }
        }
        /// <summary>
        /// set the "Checked" state of the "realTimeRadioButton" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set the radiobutton to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setRealTimeRadioButtonCheckedState(bool isChecked)
        {
            // Setting one time-format radio button to true is enough to switch the choice;
            // clearing the previous one by hand is not needed when AutoCheck is on.
            if (realTimeRadioButton.InvokeRequired)
            {
                realTimeRadioButton.Invoke(new Action<bool>(this.setRealTimeRadioButtonCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                realTimeRadioButton.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "realTimeRadioButton" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getRealTimeRadioButtonCheckedState()
        {
            // When AutoCheck is on, at most one of the time-format radio buttons reads true.
            if (realTimeRadioButton.InvokeRequired)
            {
                return (bool)realTimeRadioButton.Invoke(new Func<bool>(this.getRealTimeRadioButtonCheckedState));
            }
            else
            {
                return realTimeRadioButton.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "realAndElapsedTimeRadioButton" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set the radiobutton to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setRealAndElapsedTimeRadioButtonCheckedState(bool isChecked)
        {
            // Checking this option through code clears its siblings in the same container when
            // AutoCheck is on.
            if (realAndElapsedTimeRadioButton.InvokeRequired)
            {
                realAndElapsedTimeRadioButton.Invoke(new Action<bool>(this.setRealAndElapsedTimeRadioButtonCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                realAndElapsedTimeRadioButton.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "realAndElapsedTimeRadioButton" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getRealAndElapsedTimeRadioButtonCheckedState()
        {
            // Read on the UI thread; the caller waits for the result.
            if (realAndElapsedTimeRadioButton.InvokeRequired)
            {
                return (bool)realAndElapsedTimeRadioButton.Invoke(new Func<bool>(this.getRealAndElapsedTimeRadioButtonCheckedState));
            }
            else
            {
                return realAndElapsedTimeRadioButton.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "recRadioButton" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set the radiobutton to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setRecRadioButtonCheckedState(bool isChecked)
        {
            // Setting false here does not pick another file format, so set the wanted radio button
            // to true rather than clearing the current one.
            if (recRadioButton.InvokeRequired)
            {
                recRadioButton.Invoke(new Action<bool>(this.setRecRadioButtonCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                recRadioButton.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "recRadioButton" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getRecRadioButtonCheckedState()
        {
            // All three getters of the file-format group can return false if no option has been
            // selected.
            if (recRadioButton.InvokeRequired)
            {
                return (bool)recRadioButton.Invoke(new Func<bool>(this.getRecRadioButtonCheckedState));
            }
            else
            {
                return recRadioButton.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "txtRadioButton" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set the radiobutton to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setTxtRadioButtonCheckedState(bool isChecked)
        {
            // Passing true selects this format and, with AutoCheck, deselects the others in the
            // same container.
            if (txtRadioButton.InvokeRequired)
            {
                txtRadioButton.Invoke(new Action<bool>(this.setTxtRadioButtonCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                txtRadioButton.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "txtRadioButton" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getTxtRadioButtonCheckedState()
        {
            // Forwarded read; the bool returns boxed.
            if (txtRadioButton.InvokeRequired)
            {
                return (bool)txtRadioButton.Invoke(new Func<bool>(this.getTxtRadioButtonCheckedState));
            }
            else
            {
                return txtRadioButton.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "csvRadioButton" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set the radiobutton to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setCsvRadioButtonCheckedState(bool isChecked)
        {
            // CheckedChanged fires on both the button being set and any sibling it clears.
            if (csvRadioButton.InvokeRequired)
            {
                csvRadioButton.Invoke(new Action<bool>(this.setCsvRadioButtonCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                csvRadioButton.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "csvRadioButton" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getCsvRadioButtonCheckedState()
        {
            // At most one file-format getter returns true while AutoCheck is on.
            if (csvRadioButton.InvokeRequired)
            {
                return (bool)csvRadioButton.Invoke(new Func<bool>(this.getCsvRadioButtonCheckedState));
            }
            else
            {
                return csvRadioButton.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "recOldRadioButton" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set the radiobutton to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setRecOldRadioButtonCheckedState(bool isChecked)
        {
            // Setting false only clears this option and selects nothing in its place.
            if (recOldRadioButton.InvokeRequired)
            {
                recOldRadioButton.Invoke(new Action<bool>(this.setRecOldRadioButtonCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                recOldRadioButton.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "recOldRadioButton" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getRecOldRadioButtonCheckedState()
        {
            // Read on the UI thread through Invoke when called from elsewhere.
            if (recOldRadioButton.InvokeRequired)
            {
                return (bool)recOldRadioButton.Invoke(new Func<bool>(this.getRecOldRadioButtonCheckedState));
            }
            else
            {
                return recOldRadioButton.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "showJobLocationCheckBox" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set checkbox to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setShowJobLocationCheckBoxCheckedState(bool isChecked)
        {
            // CheckedChanged handlers run before a background caller continues.
            if (showJobLocationCheckBox.InvokeRequired)
            {
                showJobLocationCheckBox.Invoke(new Action<bool>(this.setShowJobLocationCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                showJobLocationCheckBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "showJobLocationCheckBox" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getShowJobLocationCheckBoxCheckedState()
        {
            // Returns true for Indeterminate as well as Checked.
            if (showJobLocationCheckBox.InvokeRequired)
            {
                return (bool)showJobLocationCheckBox.Invoke(new Func<bool>(this.getShowJobLocationCheckBoxCheckedState));
            }
            else
            {
                return showJobLocationCheckBox.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "communicationWindowCheckBox" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set checkbox to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setCommunicationWindowCheckBoxCheckedState(bool isChecked)
        {
            // Changing Checked works even while this box is disabled or hidden by the other two
            // setters.
            if (communicationWindowCheckBox.InvokeRequired)
            {
                communicationWindowCheckBox.Invoke(new Action<bool>(this.setCommunicationWindowCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                communicationWindowCheckBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "communicationWindowCheckBox" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getCommunicationWindowCheckBoxCheckedState()
        {
            // Reads the value the user or code last set, independent of Enabled and Visible.
            if (communicationWindowCheckBox.InvokeRequired)
            {
                return (bool)communicationWindowCheckBox.Invoke(new Func<bool>(this.getCommunicationWindowCheckBoxCheckedState));
            }
            else
            {
                return communicationWindowCheckBox.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "writeToolHistoryCheckBox" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set checkbox to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setWriteToolHistoryCheckBoxCheckedState(bool isChecked)
        {
            // No event is raised if the box already has the requested value.
            if (writeToolHistoryCheckBox.InvokeRequired)
            {
                writeToolHistoryCheckBox.Invoke(new Action<bool>(this.setWriteToolHistoryCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                writeToolHistoryCheckBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "writeToolHistoryCheckBox" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getWriteToolHistoryCheckBoxCheckedState()
        {
            // A background caller blocks until the UI thread returns the value.
            if (writeToolHistoryCheckBox.InvokeRequired)
            {
                return (bool)writeToolHistoryCheckBox.Invoke(new Func<bool>(this.getWriteToolHistoryCheckBoxCheckedState));
            }
            else
            {
                return writeToolHistoryCheckBox.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "deviceVerificationCheckBox" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set checkbox to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setDeviceVerificationCheckBoxCheckedState(bool isChecked)
        {
            // Setting true also sets CheckState to Checked.
            if (deviceVerificationCheckBox.InvokeRequired)
            {
                deviceVerificationCheckBox.Invoke(new Action<bool>(this.setDeviceVerificationCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                deviceVerificationCheckBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "deviceVerificationCheckBox" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getDeviceVerificationCheckBoxCheckedState()
        {
            // Indeterminate reads as true here.
            if (deviceVerificationCheckBox.InvokeRequired)
            {
                return (bool)deviceVerificationCheckBox.Invoke(new Func<bool>(this.getDeviceVerificationCheckBoxCheckedState));
            }
            else
            {
                return deviceVerificationCheckBox.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "deviceInfomationQuickPanelCheckBox" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set checkbox to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setDeviceInfomationQuickPanelCheckBoxCheckedState(bool isChecked)
        {
            // Forwarded to the UI thread; any CheckedChanged handler runs there.
            if (deviceInfomationQuickPanelCheckBox.InvokeRequired)
            {
                deviceInfomationQuickPanelCheckBox.Invoke(new Action<bool>(this.setDeviceInfomationQuickPanelCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                deviceInfomationQuickPanelCheckBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "deviceInfomationQuickPanelCheckBox" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getDeviceInfomationQuickPanelCheckBoxCheckedState()
        {
            // The cast unboxes the result of the forwarded call.
            if (deviceInfomationQuickPanelCheckBox.InvokeRequired)
            {
                return (bool)deviceInfomationQuickPanelCheckBox.Invoke(new Func<bool>(this.getDeviceInfomationQuickPanelCheckBoxCheckedState));
            }
            else
            {
                return deviceInfomationQuickPanelCheckBox.Checked;
            }
        }

        /// <summary>
        /// set the "Checked" state of the "memoryInfomationQuickPanelCheckBox" object.
        /// </summary>
        /// <param name="isChecked">
        /// "true" to set checkbox to "Checked", "false" to set it to "NOT Checked."
        /// </param>
        private void setMemoryInfomationQuickPanelCheckBoxCheckedState(bool isChecked)
        {
            // Assigning the current value again raises no CheckedChanged.
            if (memoryInfomationQuickPanelCheckBox.InvokeRequired)
            {
                memoryInfomationQuickPanelCheckBox.Invoke(new Action<bool>(this.setMemoryInfomationQuickPanelCheckBoxCheckedState), new object[] { isChecked });
            }
            else
            {
                //set value
                memoryInfomationQuickPanelCheckBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// gets whether the "memoryInfomationQuickPanelCheckBox" object is checked or not.
        /// </summary>
        /// <returns>
        /// <c>true</c> if checked, otherwise <c>false</c>.
        /// </returns>
        private bool getMemoryInfomationQuickPanelCheckBoxCheckedState()
        {
            // Read on the UI thread; the caller waits for it.
            if (memoryInfomationQuickPanelCheckBox.InvokeRequired)
            {
                return (bool)memoryInfomationQuickPanelCheckBox.Invoke(new Func<bool>(this.getMemoryInfomationQuickPanelCheckBoxCheckedState));
            }
            else
            {
                return memoryInfomationQuickPanelCheckBox.Checked;
            }
        }
    }
}
