using System;
using System.Management;
using System.Windows.Forms;
using System.IO.Ports;

namespace Gateway
{
    public partial class mainForm : Form
    {
        #region Methods

        /// <summary>
        /// ToolStripItem has no InvokeRequired of its own, so the thread test is borrowed from
        /// contextMenuStrip. That is only valid while calibrationsContextMenuItem belongs to the
        /// same UI thread as contextMenuStrip.
        /// </summary>
        private void setCalibrationsContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to calibrationsContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                // Invoke is synchronous, so this thread waits until the UI thread has run the
                // call. If the UI thread is itself waiting on this thread, both hang. An exception
                // raised on the UI thread comes back out of this call, and calling it after
                // contextMenuStrip is disposed throws here.
                this.contextMenuStrip.Invoke(new Action<Boolean>(setCalibrationsContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                // Until contextMenuStrip has a window handle, InvokeRequired reads false, so this
                // assignment runs directly on whatever thread made the call.
                this.calibrationsContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This uses the same marshalling as the Enabled setter, but the value goes to Visible.
        /// False removes the item from the menu layout rather than greying it.
        /// </summary>
        private void setCalibrationsContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to calibrationsContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                // The delegate re-enters this same method with the same value, and on the UI
                // thread the else branch runs, so there is exactly one hop. The argument list
                // handed to Invoke is matched to Action<Boolean> only at run time, so a parameter
                // change here must be made in both places.
                this.contextMenuStrip.Invoke(new Action<Boolean>(setCalibrationsContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                // Visible reads back false whenever contextMenuStrip is not on screen, even right
                // after true was stored here. Read Available to see the stored value instead.
                this.calibrationsContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys samplingContextMenuItem1 from any thread, and a non-UI caller
        /// waits until the value is applied.
        /// </summary>
        private void setSamplingContextMenuItem1EnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to samplingContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSamplingContextMenuItem1EnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.samplingContextMenuItem1.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides samplingContextMenuItem1, and the argument ends up on Visible.
        /// </summary>
        private void setSamplingContextMenuItem1VisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to samplingContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSamplingContextMenuItem1VisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.samplingContextMenuItem1.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys samplingContextMenuItem2. It is kept apart from the item1 setter,
        /// so each sampling entry can be switched on its own.
        /// </summary>
        private void setSamplingContextMenuItem2EnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to samplingContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSamplingContextMenuItem2EnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.samplingContextMenuItem2.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides samplingContextMenuItem2 independently of samplingContextMenuItem1.
        /// </summary>
        private void setSamplingContextMenuItem2VisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to samplingContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSamplingContextMenuItem2VisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.samplingContextMenuItem2.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys graphContextMenuItem from any thread, and the caller blocks until
        /// it is applied.
        /// </summary>
        private void setGraphContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to graphContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setGraphContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.graphContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides graphContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setGraphContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to graphContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setGraphContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.graphContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys utilitiesContextMenuItem from any thread, and the caller blocks
        /// until it is applied.
        /// </summary>
        private void setUtilitiesContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to utilitiesContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setUtilitiesContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.utilitiesContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides utilitiesContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setUtilitiesContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to utilitiesContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setUtilitiesContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.utilitiesContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys diagnosticsContextMenuItem from any thread, and the caller blocks
        /// until it is applied.
        /// </summary>
        private void setDiagnosticsContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to diagnosticsContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setDiagnosticsContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.diagnosticsContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides diagnosticsContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setDiagnosticsContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to diagnosticsContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setDiagnosticsContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.diagnosticsContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys toolHistoryContextMenuItem from any thread, and the caller blocks
        /// until it is applied.
        /// </summary>
        private void setToolHistoryContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to toolHistoryContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setToolHistoryContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.toolHistoryContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides toolHistoryContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setToolHistoryContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to toolHistoryContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setToolHistoryContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.toolHistoryContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys debugContextMenuItem from any thread, and the caller blocks until
        /// it is applied.
        /// </summary>
        private void setDebugContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to debugContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setDebugContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.debugContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides debugContextMenuItem. Hiding it does not change its Enabled value.
        /// </summary>
        private void setDebugContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to debugContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setDebugContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.debugContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys debugPlusContextMenuItem, separately from debugContextMenuItem.
        /// </summary>
        private void setDebugPlusContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to debugPlusContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setDebugPlusContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.debugPlusContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides debugPlusContextMenuItem, separately from debugContextMenuItem.
        /// </summary>
        private void setDebugPlusContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to debugPlusContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setDebugPlusContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.debugPlusContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys memorySnapshotContextMenuItem from any thread, and the caller
        /// blocks until it is applied.
        /// </summary>
        private void setMemorySnapshotContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to memorySnapshotContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setMemorySnapshotContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.memorySnapshotContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides memorySnapshotContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setMemorySnapshotContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to memorySnapshotContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setMemorySnapshotContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.memorySnapshotContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys batteryCalculatorContextMenuItem from any thread, and the caller
        /// blocks until it is applied.
        /// </summary>
        private void setBatteryCalculatorContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to batteryCalculatorContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setBatteryCalculatorContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.batteryCalculatorContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides batteryCalculatorContextMenuItem, and the argument ends up on
        /// Visible.
        /// </summary>
        private void setBatteryCalculatorContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to batteryCalculatorContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setBatteryCalculatorContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.batteryCalculatorContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys unitConverterContextMenuItem from any thread, and the caller
        /// blocks until it is applied.
        /// </summary>
        private void setUnitConverterContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to unitConverterContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setUnitConverterContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.unitConverterContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides unitConverterContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setUnitConverterContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to unitConverterContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setUnitConverterContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.unitConverterContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys deviceDriverInstallationContextMenuItem from any thread, and the
        /// caller blocks until it is applied.
        /// </summary>
        private void setDeviceDriverInstallationContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to deviceDriverInstallationContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setDeviceDriverInstallationContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.deviceDriverInstallationContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides deviceDriverInstallationContextMenuItem, and the argument ends up on
        /// Visible.
        /// </summary>
        private void setDeviceDriverInstallationContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to deviceDriverInstallationContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setDeviceDriverInstallationContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.deviceDriverInstallationContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys windowContextMenuItem from any thread, and the caller blocks until
        /// it is applied.
        /// </summary>
        private void setWindowContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to windowContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setWindowContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.windowContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides windowContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setWindowContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to windowContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setWindowContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.windowContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys showAllContextMenuItem from any thread, and the caller blocks
        /// until it is applied.
        /// </summary>
        private void setShowAllContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to showAllContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setShowAllContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.showAllContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides showAllContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setShowAllContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to showAllContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setShowAllContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.showAllContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys closeAllContextMenuItem from any thread, and the caller blocks
        /// until it is applied.
        /// </summary>
        private void setCloseAllContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to closeAllContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setCloseAllContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.closeAllContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides closeAllContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setCloseAllContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to closeAllContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setCloseAllContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.closeAllContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys settingsContextMenuItem from any thread, and the caller blocks
        /// until it is applied.
        /// </summary>
        private void setSettingsContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to settingsContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSettingsContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.settingsContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides settingsContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setSettingsContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to settingsContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSettingsContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.settingsContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys simpleModeContextMenuItem from any thread, and the caller blocks
        /// until it is applied.
        /// </summary>
        private void setSimpleModeContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to simpleModeContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSimpleModeContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.simpleModeContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides simpleModeContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setSimpleModeContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to simpleModeContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSimpleModeContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.simpleModeContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys helpContextMenuItem from any thread, and the caller blocks until
        /// it is applied.
        /// </summary>
        private void setHelpContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to helpContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setHelpContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.helpContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides helpContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setHelpContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to helpContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setHelpContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.helpContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys softwareHelpContextMenuItem from any thread, and the caller blocks
        /// until it is applied.
        /// </summary>
        private void setSoftwareHelpContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to softwareHelpContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSoftwareHelpContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.softwareHelpContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides softwareHelpContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setSoftwareHelpContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to softwareHelpContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setSoftwareHelpContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.softwareHelpContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys aboutContextMenuItem from any thread, and the caller blocks until
        /// it is applied.
        /// </summary>
        private void setAboutContextMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to aboutContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setAboutContextMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.aboutContextMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides aboutContextMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setAboutContextMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to aboutContextMenuItem.
            if (this.contextMenuStrip.InvokeRequired)
            {
                this.contextMenuStrip.Invoke(new Action<Boolean>(setAboutContextMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.aboutContextMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// The Start menu setters test mainToolStrip instead of contextMenuStrip. Each Start menu
        /// item must therefore share mainToolStrip's UI thread.
        /// </summary>
        private void setDeviceInfomrationStartMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to deviceInformationStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                // This is the same one-hop re-entry as the context menu setters, and it blocks the
                // caller until mainToolStrip's thread has applied the value.
                this.mainToolStrip.Invoke(new Action<Boolean>(setDeviceInfomrationStartMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                // Enabled false greys the item and stops its Click from firing, but keeps its
                // place in the menu.
                this.deviceInformationStartMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides deviceInformationStartMenuItem, with the thread test taken from
        /// mainToolStrip.
        /// </summary>
        private void setDeviceInfomrationStartMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to deviceInformationStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setDeviceInfomrationStartMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                // As with the context menu items, Visible reads false while the owning menu is
                // closed, so Available is the value to check.
                this.deviceInformationStartMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys downloadStartMenuItem, with the thread test taken from
        /// mainToolStrip.
        /// </summary>
        private void setDownloadStartMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to downloadStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setDownloadStartMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.downloadStartMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides downloadStartMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setDownloadStartMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to downloadStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setDownloadStartMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.downloadStartMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys programStartMenuItem, with the thread test taken from
        /// mainToolStrip.
        /// </summary>
        private void setProgramStartMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to programStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setProgramStartMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.programStartMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides programStartMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setProgramStartMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to programStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setProgramStartMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.programStartMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys calibrationsStartMenuItem. It is independent of
        /// calibrationsContextMenuItem, so both need setting to keep them in step.
        /// </summary>
        private void setCalibrationsStartMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to calibrationsStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setCalibrationsStartMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.calibrationsStartMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides calibrationsStartMenuItem, independently of
        /// calibrationsContextMenuItem.
        /// </summary>
        private void setCalibrationsStartMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to calibrationsStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setCalibrationsStartMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.calibrationsStartMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys samplingStartMenuItem1, separately from samplingStartMenuItem2.
        /// </summary>
        private void setSamplingStartMenuItem1EnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to samplingStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setSamplingStartMenuItem1EnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.samplingStartMenuItem1.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides samplingStartMenuItem1, separately from samplingStartMenuItem2.
        /// </summary>
        private void setSamplingStartMenuItem1VisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to samplingStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setSamplingStartMenuItem1VisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.samplingStartMenuItem1.Visible = enabled;
            }
        }
        /// <summary>
        /// This enables or greys samplingStartMenuItem2, separately from samplingStartMenuItem1.
        /// </summary>
        private void setSamplingStartMenuItem2EnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to samplingStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setSamplingStartMenuItem2EnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.samplingStartMenuItem2.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides samplingStartMenuItem2, separately from samplingStartMenuItem1.
        /// </summary>
        private void setSamplingStartMenuItem2VisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to samplingStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setSamplingStartMenuItem2VisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.samplingStartMenuItem2.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys graphStartMenuItem, with the thread test taken from mainToolStrip.
        /// </summary>
        private void setGraphStartMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to graphStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setGraphStartMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.graphStartMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides graphStartMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setGraphStartMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to graphStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setGraphStartMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.graphStartMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys utilitiesStartMenuItem, with the thread test taken from
        /// mainToolStrip.
        /// </summary>
        private void setUtilitiesStartMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to utilitiesStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setUtilitiesStartMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.utilitiesStartMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides utilitiesStartMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setUtilitiesStartMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to utilitiesStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setUtilitiesStartMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.utilitiesStartMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys diagnosticsStartMenuItem, with the thread test taken from
        /// mainToolStrip.
        /// </summary>
        private void setDiagnosticsStartMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to diagnosticsStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setDiagnosticsStartMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.diagnosticsStartMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides diagnosticsStartMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setDiagnosticsStartMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to diagnosticsStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setDiagnosticsStartMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.diagnosticsStartMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys toolHistoryStartMenuItem, with the thread test taken from
        /// mainToolStrip.
        /// </summary>
        private void setToolHistoryStartMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to toolHistoryStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setToolHistoryStartMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.toolHistoryStartMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides toolHistoryStartMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setToolHistoryStartMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to toolHistoryStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setToolHistoryStartMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.toolHistoryStartMenuItem.Visible = enabled;
            }
        }

        /// <summary>
        /// This enables or greys debugStartMenuItem, with the thread test taken from mainToolStrip.
        /// </summary>
        private void setDebugStartMenuItemEnabledState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to debugStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setDebugStartMenuItemEnabledState), enabled);
            }
            else // It's on the same thread.
            {
                this.debugStartMenuItem.Enabled = enabled;
            }
        }
        /// <summary>
        /// This shows or hides debugStartMenuItem, and the argument ends up on Visible.
        /// </summary>
        private void setDebugStartMenuItemVisibleState(Boolean enabled)
        {
            // Check whether the caller must call an invoke method when making method calls to debugStartMenuItem.
            if (this.mainToolStrip.InvokeRequired)
            {
                this.mainToolStrip.Invoke(new Action<Boolean>(setDebugStartMenuItemVisibleState), enabled);
            }
            else // It's on the same thread.
            {
                this.debugStartMenuItem.Visible = enabled;
            }
        }

        #endregion
    }
}
