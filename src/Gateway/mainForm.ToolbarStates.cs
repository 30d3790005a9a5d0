/*
 * Pairs of setters, one for Enabled and one for Visible, let any thread change the state of a
 * single tool-strip item on the main form. Each setter uses mainToolStrip for its thread check.
 * When called from a thread that does not own it, the setter passes itself and its argument to
 * mainToolStrip.Invoke, which runs the same method again on the UI thread. On that second pass no
 * invoke is needed, so the property is written. Nothing is stored or read back, and each call
 * writes one property of one item, so callers that want several entries changed together must call
 * each setter.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace Gateway
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Writes only the Enabled flag of debugPlusStartMenuItem. With false the item stays on
        /// screen but greyed and cannot be clicked, while the Visible setter below removes it from
        /// the layout altogether.
        /// </summary>
        private void setDebugPlusStartMenuItemEnabledState(bool enabled)
        {
            // ToolStripItem is not a Control and has no InvokeRequired of its own, so the owning
            // tool strip answers for it. This is correct only while every item here was created on
            // the same UI thread as mainToolStrip.
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDebugPlusStartMenuItemEnabledState), enabled);
            else
                debugPlusStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// The parameter named visible drives Visible here: true shows the item and false hides it.
        /// While its drop-down is closed, a menu item reads back Visible as false even after true
        /// was set. Keep the requested state elsewhere rather than rereading the property.
        /// </summary>
        private void setDebugPlusStartMenuItemVisibleState(bool visible)
        {
            // Invoke is synchronous, so a worker that calls this waits until the UI thread has run
            // the inner call, and the item is already updated when the setter returns. A worker
            // calling it while the UI thread is blocked waiting on that same worker will never
            // return.
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDebugPlusStartMenuItemVisibleState), visible);
            else
                debugPlusStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Applies the same marshal-then-set pattern to the Enabled flag of
        /// memorySnapshotStartMenuItem.
        /// </summary>
        private void setMemorySnapshotStartMenuItemEnabledState(bool enabled)
        {
            // Before mainToolStrip has a window handle, InvokeRequired reports false even on
            // another thread. In that case the write happens directly on the calling thread and is
            // not marshalled.
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setMemorySnapshotStartMenuItemEnabledState), enabled);
            else
                memorySnapshotStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Setting false takes memorySnapshotStartMenuItem out of the drop-down layout, so the
        /// entries beside it close up. Setting true puts it back at its place in the Items
        /// collection.
        /// </summary>
        private void setMemorySnapshotStartMenuItemVisibleState(bool visible)
        {
            // Invoke carries the bool boxed in its argument array and unboxes it into the inner
            // call's parameter, so the UI thread sees exactly the value this call received.
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setMemorySnapshotStartMenuItemVisibleState), visible);
            else
                memorySnapshotStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for batteryCalculatorStartMenuItem. A disabled item is still shown but
        /// does not raise its Click event when picked.
        /// </summary>
        private void setBatteryCalculatorStartMenuItemEnabledState(bool enabled)
        {
            // If the inner call throws on the UI thread, Invoke rethrows that exception on the
            // worker that called the setter.
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setBatteryCalculatorStartMenuItemEnabledState), enabled);
            else
                batteryCalculatorStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for batteryCalculatorStartMenuItem. The requested value is not recorded
        /// anywhere, so code that needs it later must keep its own copy.
        /// </summary>
        private void setBatteryCalculatorStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setBatteryCalculatorStartMenuItemVisibleState), visible);
            else
                batteryCalculatorStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for unitConverterStartMenuItem. Calling it again with the current value
        /// just rewrites the same flag.
        /// </summary>
        private void setUnitConverterStartMenuItemEnabledState(bool enabled)
        {
            // Each call from a worker costs one blocking trip through the UI message loop.
            // Updating ten items from a worker therefore means ten separate waits.
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setUnitConverterStartMenuItemEnabledState), enabled);
            else
                unitConverterStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for unitConverterStartMenuItem, using the same thread handling as the
        /// pairs above.
        /// </summary>
        private void setUnitConverterStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setUnitConverterStartMenuItemVisibleState), visible);
            else
                unitConverterStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for deviceDriverInstallationStartMenuItem.
        /// </summary>
        private void setDeviceDriverInstallationStartMenuItemEnabledState(bool enabled)
        {
            // Once mainToolStrip has been disposed, Invoke throws instead of setting anything. A
            // worker still calling setters during form shutdown gets an exception, not a silent
            // no-op.
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDeviceDriverInstallationStartMenuItemEnabledState), enabled);
            else
                deviceDriverInstallationStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for deviceDriverInstallationStartMenuItem.
        /// </summary>
        private void setDeviceDriverInstallationStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDeviceDriverInstallationStartMenuItemVisibleState), visible);
            else
                deviceDriverInstallationStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for windowStartMenuItem. It affects only this item, not
        /// windowToolStripDropDownButton, which has its own pair further down.
        /// </summary>
        private void setWindowStartMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setWindowStartMenuItemEnabledState), enabled);
            else
                windowStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for windowStartMenuItem.
        /// </summary>
        private void setWindowStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setWindowStartMenuItemVisibleState), visible);
            else
                windowStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for showAllStartMenuItem. It is a different field from
        /// showAllToolStripMenuItem, which is handled at the end of this class.
        /// </summary>
        private void setShowAllStartMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setShowAllStartMenuItemEnabledState), enabled);
            else
                showAllStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for showAllStartMenuItem.
        /// </summary>
        private void setShowAllStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setShowAllStartMenuItemVisibleState), visible);
            else
                showAllStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for closeAllStartMenuItem.
        /// </summary>
        private void setCloseAllStartMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setCloseAllStartMenuItemEnabledState), enabled);
            else
                closeAllStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for closeAllStartMenuItem.
        /// </summary>
        private void setCloseAllStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setCloseAllStartMenuItemVisibleState), visible);
            else
                closeAllStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for settingsStartMenuItem.
        /// </summary>
        private void setSettingsStartMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSettingsStartMenuItemEnabledState), enabled);
            else
                settingsStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for settingsStartMenuItem.
        /// </summary>
        private void setSettingsStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSettingsStartMenuItemVisibleState), visible);
            else
                settingsStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Despite StartMenuItem in its name, this writes simpleModeToolStripMenuItem. It is the
        /// only setter in the start-menu group whose target field follows the ToolStripMenuItem
        /// naming.
        /// </summary>
        private void setSimpleModeStartMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSimpleModeStartMenuItemEnabledState), enabled);
            else
                simpleModeToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Like its Enabled partner, this changes simpleModeToolStripMenuItem, not a field ending
        /// in StartMenuItem.
        /// </summary>
        private void setSimpleModeStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSimpleModeStartMenuItemVisibleState), visible);
            else
                simpleModeToolStripMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for helpStartMenuItem.
        /// </summary>
        private void setHelpStartMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setHelpStartMenuItemEnabledState), enabled);
            else
                helpStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for helpStartMenuItem.
        /// </summary>
        private void setHelpStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setHelpStartMenuItemVisibleState), visible);
            else
                helpStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for softwareHelpStartMenuItem. It is independent of helpStartMenuItem, so
        /// disabling one does not touch the other.
        /// </summary>
        private void setSoftwareHelpStartMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSoftwareHelpStartMenuItemEnabledState), enabled);
            else
                softwareHelpStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for softwareHelpStartMenuItem.
        /// </summary>
        private void setSoftwareHelpStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSoftwareHelpStartMenuItemVisibleState), visible);
            else
                softwareHelpStartMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for aboutStartMenuItem.
        /// </summary>
        private void setAboutStartMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setAboutStartMenuItemEnabledState), enabled);
            else
                aboutStartMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for aboutStartMenuItem, the last of the start-menu entries.
        /// </summary>
        private void setAboutStartMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setAboutStartMenuItemVisibleState), visible);
            else
                aboutStartMenuItem.Visible = visible;
        }

        /// <summary>
        /// Enabled setter for startToolStripDropDownButton. A disabled drop-down button does not
        /// open its drop-down when clicked, whatever flags its menu entries carry.
        /// </summary>
        private void setStartToolStripDropDownButtonEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setStartToolStripDropDownButtonEnabledState), enabled);
            else
                startToolStripDropDownButton.Enabled = enabled;
        }
        /// <summary>
        /// Hiding startToolStripDropDownButton removes it from mainToolStrip's layout, and the
        /// buttons after it shift to fill the space.
        /// </summary>
        private void setStartToolStripDropDownButtonVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setStartToolStripDropDownButtonVisibleState), visible);
            else
                startToolStripDropDownButton.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for deviceInformationToolStripButton, a plain button on the strip rather
        /// than a menu entry.
        /// </summary>
        private void setDeviceInformationToolStripButtonEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDeviceInformationToolStripButtonEnabledState), enabled);
            else
                deviceInformationToolStripButton.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for deviceInformationToolStripButton.
        /// </summary>
        private void setDeviceInformationToolStripButtonVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDeviceInformationToolStripButtonVisibleState), visible);
            else
                deviceInformationToolStripButton.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for downloadToolStripButton.
        /// </summary>
        private void setDownloadToolStripButtonEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDownloadToolStripButtonEnabledState), enabled);
            else
                downloadToolStripButton.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for downloadToolStripButton.
        /// </summary>
        private void setDownloadToolStripButtonVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDownloadToolStripButtonVisibleState), visible);
            else
                downloadToolStripButton.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for programToolStripButton.
        /// </summary>
        private void setProgramToolStripButtonEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setProgramToolStripButtonEnabledState), enabled);
            else
                programToolStripButton.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for programToolStripButton.
        /// </summary>
        private void setProgramToolStripButtonVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setProgramToolStripButtonVisibleState), visible);
            else
                programToolStripButton.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for calibrationsToolStripButton.
        /// </summary>
        private void setCalibrationsToolStripButtonEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setCalibrationsToolStripButtonEnabledState), enabled);
            else
                calibrationsToolStripButton.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for calibrationsToolStripButton.
        /// </summary>
        private void setCalibrationsToolStripButtonVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setCalibrationsToolStripButtonVisibleState), visible);
            else
                calibrationsToolStripButton.Visible = visible;
        }

        /// <summary>
        /// Enabled setter for samplingDropDownButton. Its field name lacks the ToolStrip infix that
        /// the other drop-down buttons use.
        /// </summary>
        private void setSamplingDropDownButtonEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSamplingDropDownButtonEnabledState), enabled);
            else
                samplingDropDownButton.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for samplingDropDownButton.
        /// </summary>
        private void setSamplingDropDownButtonVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSamplingDropDownButtonVisibleState), visible);
            else
                samplingDropDownButton.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for samplingToolStripMenuItem. It is a separate object from
        /// samplingDropDownButton, so each needs its own call.
        /// </summary>
        private void setSamplingToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSamplingToolStripMenuItemEnabledState), enabled);
            else
                samplingToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for samplingToolStripMenuItem.
        /// </summary>
        private void setSamplingToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setSamplingToolStripMenuItemVisibleState), visible);
            else
                samplingToolStripMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for graphToolStripMenuItem.
        /// </summary>
        private void setGraphToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setGraphToolStripMenuItemEnabledState), enabled);
            else
                graphToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for graphToolStripMenuItem.
        /// </summary>
        private void setGraphToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setGraphToolStripMenuItemVisibleState), visible);
            else
                graphToolStripMenuItem.Visible = visible;
        }

        /// <summary>
        /// Enabled setter for utilitiesToolStripDropDownButton.
        /// </summary>
        private void setUtilitiesToolStripDropDownButtonEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setUtilitiesToolStripDropDownButtonEnabledState), enabled);
            else
                utilitiesToolStripDropDownButton.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for utilitiesToolStripDropDownButton.
        /// </summary>
        private void setUtilitiesToolStripDropDownButtonVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setUtilitiesToolStripDropDownButtonVisibleState), visible);
            else
                utilitiesToolStripDropDownButton.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for diagnosticsToolStripMenuItem.
        /// </summary>
        private void setDiagnosticsToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDiagnosticsToolStripMenuItemEnabledState), enabled);
            else
                diagnosticsToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for diagnosticsToolStripMenuItem.
        /// </summary>
        private void setDiagnosticsToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDiagnosticsToolStripMenuItemVisibleState), visible);
            else
                diagnosticsToolStripMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for toolHistoryToolStripMenuItem.
        /// </summary>
        private void setToolHistoryToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setToolHistoryToolStripMenuItemEnabledState), enabled);
            else
                toolHistoryToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for toolHistoryToolStripMenuItem.
        /// </summary>
        private void setToolHistoryToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setToolHistoryToolStripMenuItemVisibleState), visible);
            else
                toolHistoryToolStripMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for debugToolStripMenuItem. It is a distinct field from
        /// debugPlusToolStripMenuItem below.
        /// </summary>
        private void setDebugToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDebugToolStripMenuItemEnabledState), enabled);
            else
                debugToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for debugToolStripMenuItem.
        /// </summary>
        private void setDebugToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDebugToolStripMenuItemVisibleState), visible);
            else
                debugToolStripMenuItem.Visible = visible;
        }
        /// <summary>
        /// Writes debugPlusToolStripMenuItem only. debugPlusStartMenuItem keeps whatever state its
        /// own setter last gave it, so both setters are needed to change both entries.
        /// </summary>
        private void setDebugPlusToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDebugPlusToolStripMenuItemEnabledState), enabled);
            else
                debugPlusToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for debugPlusToolStripMenuItem. As with the start-menu copy, rereading
        /// Visible while its drop-down is closed does not reflect the value set here.
        /// </summary>
        private void setDebugPlusToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDebugPlusToolStripMenuItemVisibleState), visible);
            else
                debugPlusToolStripMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for memorySnapshotToolStripMenuItem, independent of
        /// memorySnapshotStartMenuItem.
        /// </summary>
        private void setMemorySnapshotToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setMemorySnapshotToolStripMenuItemEnabledState), enabled);
            else
                memorySnapshotToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for memorySnapshotToolStripMenuItem.
        /// </summary>
        private void setMemorySnapshotToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setMemorySnapshotToolStripMenuItemVisibleState), visible);
            else
                memorySnapshotToolStripMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for batteryCalculatorToolStripMenuItem, independent of its start-menu
        /// counterpart.
        /// </summary>
        private void setBatteryCalculatorToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setBatteryCalculatorToolStripMenuItemEnabledState), enabled);
            else
                batteryCalculatorToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for batteryCalculatorToolStripMenuItem.
        /// </summary>
        private void setBatteryCalculatorToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setBatteryCalculatorToolStripMenuItemVisibleState), visible);
            else
                batteryCalculatorToolStripMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for unitConverterToolStripMenuItem, independent of
        /// unitConverterStartMenuItem.
        /// </summary>
        private void setUnitConverterToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setUnitConverterToolStripMenuItemEnabledState), enabled);
            else
                unitConverterToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for unitConverterToolStripMenuItem.
        /// </summary>
        private void setUnitConverterToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setUnitConverterToolStripMenuItemVisibleState), visible);
            else
                unitConverterToolStripMenuItem.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for deviceDriverInstallationToolStripMenuItem, independent of its
        /// start-menu counterpart.
        /// </summary>
        private void setDeviceDriverInstallationToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDeviceDriverInstallationToolStripMenuItemEnabledState), enabled);
            else
                deviceDriverInstallationToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for deviceDriverInstallationToolStripMenuItem.
        /// </summary>
        private void setDeviceDriverInstallationToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setDeviceDriverInstallationToolStripMenuItemVisibleState), visible);
            else
                deviceDriverInstallationToolStripMenuItem.Visible = visible;
        }

        /// <summary>
        /// Enabled setter for windowToolStripDropDownButton. It is separate from
        /// windowStartMenuItem.
        /// </summary>
        private void setWindowToolStripDropDownButtonEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setWindowToolStripDropDownButtonEnabledState), enabled);
            else
                windowToolStripDropDownButton.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for windowToolStripDropDownButton.
        /// </summary>
        private void setWindowToolStripDropDownButtonVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setWindowToolStripDropDownButtonVisibleState), visible);
            else
                windowToolStripDropDownButton.Visible = visible;
        }
        /// <summary>
        /// Enabled setter for showAllToolStripMenuItem, independent of showAllStartMenuItem.
        /// </summary>
        private void setShowAllToolStripMenuItemEnabledState(bool enabled)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setShowAllToolStripMenuItemEnabledState), enabled);
            else
                showAllToolStripMenuItem.Enabled = enabled;
        }
        /// <summary>
        /// Visible setter for showAllToolStripMenuItem, the last pair here. Like the others, it
        /// writes one property and keeps no record of the value.
        /// </summary>
        private void setShowAllToolStripMenuItemVisibleState(bool visible)
        {
            if (mainToolStrip.InvokeRequired)
                mainToolStrip.Invoke(new Action<bool>(setShowAllToolStripMenuItemVisibleState), visible);
            else
                showAllToolStripMenuItem.Visible = visible;
        }
    }
}
