/*
 * Event handlers for the main window, kept in one part of the partial mainForm class. Most actions
 * can be reached from a toolbar or menu item, a start-menu item and a context-menu item, and each
 * of these handlers calls one shared helper so the three stay in step. Device operations such as
 * reading or writing calibrations and downloading jobs are run between disabling and re-enabling
 * the form's controls, then the main progress bar is reset. Two timers drive the back-and-forth
 * progress bar, with an optional secondary progress form, and refresh the sampling time and graph.
 * The remaining handlers keep sub-forms in step with the main window's state and swap each entry's
 * icon for its mouse-over image while the pointer is over it.
 */
using System;
using System.Windows.Forms;
using System.Management;

namespace Gateway
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Opens the port list dialog only while manual port selection is chosen. Otherwise the
        /// double-click has no effect, so the label can't be used to pick a port while the program
        /// chooses the port.
        /// </summary>
        private void comPortLbl_DoubleClick(object sender, EventArgs e)
        {
            // Check to see if the user is manually selecting COM Port
            if (getManualComPortRadioButtonCheckedState())
            {
                // The dialog is placed 95 pixels right of and 155 pixels below the main form's
                // top-left corner, so a main form at (200, 100) puts it at (295, 255). Position,
                // name and theme are set before ShowDialog because that call blocks until the
                // dialog closes.
                myPortListForm.setFormLocation(this.Left + 95, this.Top + 155);
                myPortListForm.setFriendlyName();
                myPortListForm.applyTheme(debugNumericEditBoxColor);
                // Modal: the main form takes no input until the port list is closed.
                myPortListForm.ShowDialog();
            }
        }

        private void getOADateBtn_Click(object sender, EventArgs e)
        {
            // An OLE Automation date is a double whose whole part counts days from 30 December
            // 1899 and whose fraction is the time of day, so noon on 1 January 1900 is 2.5.
            double oaNumber = DateTime.Now.ToOADate();
            DateTime myDateTime = new DateTime(1899, 12, 30);
            // Truncation keeps only the day count, so myDateTime becomes midnight of that day;
            // with oaNumber 2.5 it adds 2 days and gives 1 January 1900.
            myDateTime = myDateTime.AddDays(Math.Truncate(oaNumber));
            // The box shows the raw double in the default format for the current culture, not the
            // date built above.
            showMessageBox(oaNumber.ToString(), messageBoxIcons.Correct);
        }

        private void testBtn_Click(object sender, EventArgs e)
        {
            // Uses the port number that comPortEdit_ValueChanged keeps in globalComPortNumber, so
            // the test goes to whatever the numeric box last held.
            connectedMemoryTool.testCommand(globalComPortNumber);
        }

        private void connectBtn_Click(object sender, EventArgs e)
        {
            // The AppStarting cursor shows while the connection work runs on the UI thread. The
            // default cursor comes back afterwards even when enableConnect is false and nothing
            // was attempted.
            Cursor.Current = Cursors.AppStarting;
            if (enableConnect)
            {
                // The debug text is set first, then the connection attempt is made. The order of
                // these two calls is kept as written.
                setDebugText();
                connectMemoryDevice();
            }

            Cursor.Current = Cursors.Default;
        }

        private void toolInfoToolStripButton_Click(object sender, EventArgs e)
        {
            // The device information form opens from the toolbar button, the start menu and the
            // context menu. Each of the three handlers calls displayDeviceInfoForm, so a change to
            // how the form opens belongs in that helper.
            displayDeviceInfoForm();
        }

        private void deviceInformationStartMenuItem_Click(object sender, EventArgs e)
        {
            displayDeviceInfoForm();
        }

        private void deviceInfomrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayDeviceInfoForm();
        }

        private void debugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The debug form has the same three entry points, all routed through displayDebugForm.
            displayDebugForm();
        }

        private void debugStartMenuItem_Click(object sender, EventArgs e)
        {
            displayDebugForm();
        }

        private void debugContextMenuItem_Click(object sender, EventArgs e)
        {
            displayDebugForm();
        }

        private void debugPlusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The debug-plus form is opened the same way through displayDebugPlusForm.
            displayDebugPlusForm();
        }

        private void debugPlusStartMenuItem_Click(object sender, EventArgs e)
        {
            displayDebugPlusForm();
        }

        private void debugPlusContextMenuItem_Click(object sender, EventArgs e)
        {
            displayDebugPlusForm();
        }

        private void calibrationsToolStripButton_Click(object sender, EventArgs e)
        {
            // calibrationInfo is read from connectedMemoryTool at click time, so the calibrations
            // form gets whatever that object holds at the moment of the click.
            displayCalibrationsForm(connectedMemoryTool.calibrationInfo);
        }

        private void calibrationsStartMenuItem_Click(object sender, EventArgs e)
        {
            displayCalibrationsForm(connectedMemoryTool.calibrationInfo);
        }

        private void calibrationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayCalibrationsForm(connectedMemoryTool.calibrationInfo);
        }

        private void settingsToolStripButton_Click(object sender, EventArgs e)
        {
            // The settings entries all lead to displaySettingsForm.
            displaySettingsForm();
        }

        private void settingsStartMenuItem_Click(object sender, EventArgs e)
        {
            displaySettingsForm();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displaySettingsForm();
        }

        private void samplingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sampling entries, including the start-menu item numbered 2, all lead to
            // displaySamplingForm.
            displaySamplingForm();
        }

        private void samplingStartMenuItem2_Click(object sender, EventArgs e)
        {
            displaySamplingForm();
        }

        private void samplingToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            displaySamplingForm();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The graph entries open the sampling graph form. samplingTimer_Elapsed later feeds
            // that form while it is open.
            displaySamplingGraphForm();
        }

        private void graphStartMenuItem_Click(object sender, EventArgs e)
        {
            displaySamplingGraphForm();
        }

        private void graphContextMenuItem_Click(object sender, EventArgs e)
        {
            displaySamplingGraphForm();
        }

        private void programToolStripButton_Click(object sender, EventArgs e)
        {
            // The program entries all lead to displayProgramForm.
            displayProgramForm();
        }

        private void programStartMenuItem_Click(object sender, EventArgs e)
        {
            displayProgramForm();
        }

        private void programToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayProgramForm();
        }

        private void downloadToolStripButton_Click(object sender, EventArgs e)
        {
            // The download form opens from here. The download itself is started by
            // downloadPrimaryBtn_Click.
            displayDownloadForm();
        }

        private void downloadStartMenuItem_Click(object sender, EventArgs e)
        {
            displayDownloadForm();
        }

        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayDownloadForm();
        }

        private void batteryCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The battery calculator gets both the tool object and the memoryDeviceConnected flag
            // as they stand at click time, so it can tell whether a device is attached.
            displayBatteryCalculatorForm(connectedMemoryTool, memoryDeviceConnected);
        }

        private void batteryCalculatorStartMenuItem_Click(object sender, EventArgs e)
        {
            displayBatteryCalculatorForm(connectedMemoryTool, memoryDeviceConnected);
        }

        private void batteryCalculatorContextMenuItem_Click(object sender, EventArgs e)
        {
            displayBatteryCalculatorForm(connectedMemoryTool, memoryDeviceConnected);
        }

        private void memorySnapshotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The memory snapshot entries all lead to displayMemorySnapshotForm.
            displayMemorySnapshotForm();
        }

        private void memorySnapshotStartMenuItem_Click(object sender, EventArgs e)
        {
            displayMemorySnapshotForm();
        }

        private void memorySnapshotContextMenuItem_Click(object sender, EventArgs e)
        {
            displayMemorySnapshotForm();
        }

        private void unitConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The unit converter entries all lead to displayUnitConverterForm.
            displayUnitConverterForm();
        }

        private void unitConverterStartMenuItem_Click(object sender, EventArgs e)
        {
            displayUnitConverterForm();
        }

        private void unitConverterContextMenuItem_Click(object sender, EventArgs e)
        {
            displayUnitConverterForm();
        }

        private void toolHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tool history entries all lead to displayToolHistoryForm.
            displayToolHistoryForm();
        }

        private void toolHistoryStartMenuItem_Click(object sender, EventArgs e)
        {
            displayToolHistoryForm();
        }

        private void toolHistoryContextMenuItem_Click(object sender, EventArgs e)
        {
            displayToolHistoryForm();
        }

        private void diagnosticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The diagnostics entries all lead to displayDiagnosticsForm.
            displayDiagnosticsForm();
        }

        private void diagnosticsStartMenuItem_Click(object sender, EventArgs e)
        {
            displayDiagnosticsForm();
        }

        private void diagnosticsContextMenuItem_Click(object sender, EventArgs e)
        {
            displayDiagnosticsForm();
        }

        private void bootloaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void bootloaderStartMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void bootloaderContextMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deviceDriverInstallationContextMenuItem_Click(object sender, EventArgs e)
        {
            // Driver setup runs only while enableDeviceDriverInstallation is set; otherwise the
            // click does nothing and shows nothing. The other two entry points below use the same
            // check.
            if (enableDeviceDriverInstallation)
            {
                executeDeviceDriverSetup();
            }
        }

        private void deviceDriverInstallationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (enableDeviceDriverInstallation)
            {
                executeDeviceDriverSetup();
            }
        }

        private void deviceDriverInstallationStartMenuItem_Click(object sender, EventArgs e)
        {
            if (enableDeviceDriverInstallation)
            {
                executeDeviceDriverSetup();
            }
        }

        private void deviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The device manager entries all call openDeviceManager.
            openDeviceManager();
        }

        private void deviceManagerStartMenuItem_Click(object sender, EventArgs e)
        {
            openDeviceManager();
        }

        private void deviceManagerContextMenuItem_Click(object sender, EventArgs e)
        {
            openDeviceManager();
        }

        private void openAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three show-all entries call openAllSubforms.
            openAllSubforms();
        }

        private void showAllStartMenuItem_Click(object sender, EventArgs e)
        {
            openAllSubforms();
        }

        private void showAllContextMenuItem_Click(object sender, EventArgs e)
        {
            openAllSubforms();
        }

        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three close-all entries call closeAllSubfroms, the counterpart of
            // openAllSubforms above.
            closeAllSubfroms();
        }

        private void closeAllStartMenuItem_Click(object sender, EventArgs e)
        {
            closeAllSubfroms();
        }

        private void closeAllContextMenuItem_Click(object sender, EventArgs e)
        {
            closeAllSubfroms();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about entries all lead to displayAboutForm.
            displayAboutForm();
        }

        private void aboutStartMenuItem_Click(object sender, EventArgs e)
        {
            displayAboutForm();
        }

        private void aboutContextMenuItem_Click(object sender, EventArgs e)
        {
            displayAboutForm();
        }

        private void simpleModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Simple mode can be entered from the menu item, the toolbar drop-down button itself
            // and the context menu.
            enterSimpleMode();
        }

        private void simpleModeToolStripDropDownButton_Click(object sender, EventArgs e)
        {
            enterSimpleMode();
        }

        private void simpleModeContextMenuItem_Click(object sender, EventArgs e)
        {
            enterSimpleMode();
        }

        private void softwareHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help entries all call openHelpFile.
            openHelpFile();
        }

        private void softwareHelpStartMenuItem_Click(object sender, EventArgs e)
        {
            openHelpFile();
        }

        private void softwareHelpContextMenuItem_Click(object sender, EventArgs e)
        {
            openHelpFile();
        }

        private void mainForm_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing the main window minimizes the sub-forms, and returning to Normal restores
            // them. A maximized window matches neither branch, so the sub-forms are left as they
            // are.
            if (WindowState == FormWindowState.Minimized)
            {
                minimizeSubForms();
            }
            if (WindowState == FormWindowState.Normal)
            {
                restoreSubForms();
            }
        }

        private void mainForm_Resize(object sender, EventArgs e)
        {
            // Windows Forms raises both Resize and SizeChanged when the size changes, and this
            // handler makes the same checks as mainForm_SizeChanged. So minimizeSubForms or
            // restoreSubForms can run twice for one change of window state.
            if (WindowState == FormWindowState.Minimized)
            {
                minimizeSubForms();
            }
            if (WindowState == FormWindowState.Normal)
            {
                restoreSubForms();
            }
        }

		#region mainformWindowEvents
        
		/*---------------------------------*/
		/*  EVENT LINKS - mainform
		/*---------------------------------*/
        
        private void progressTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Each tick moves the main progress bar 5 steps, sweeping it from 0 to 100 and back.
            // The bar climbs 5, 10, … 100 over 20 ticks and falls 95, … 0 over the next 20, so a
            // full cycle takes 40 ticks.
            try
            {
                // Make sure a valid range is being used
                setMainProgressBarMaximum(100);

                // Toggle Progress Bar
                if (toolStripProgressBar.Value >= toolStripProgressBar.Maximum)
                {
                    // At or above the top the direction turns to reverse and the value is pinned
                    // to the maximum before the step below takes it to 95.
                    progressBarReverse = true;
                    setProgressBarValue(toolStripProgressBar.Maximum);
                }
                else if (toolStripProgressBar.Value <= toolStripProgressBar.Minimum)
                {
                    // At or below the bottom the direction turns forward and the value is set to 0
                    // before the step below takes it to 5.
                    progressBarReverse = false;
                    setProgressBarValue(0);
                }

                if (!progressBarReverse)
                {
                    // The step is applied to Value directly, so it must stay inside the bar's
                    // range; setting Value outside its range throws. A step of 5 divides the
                    // maximum of 100, so the value lands exactly on 100 and 0 before turning. A
                    // step such as 7 would go from 98 to 105, throw, and be swallowed by the
                    // catch, leaving the bar stuck.
                    toolStripProgressBar.Value += 5;

                }
                else
                {
                    toolStripProgressBar.Value -= 5;
                }

                // Check to see if the progress bar form state needs to be toggled                
                if (displaySecondaryProgressBar)
                {
                    // The secondary progress form is created lazily, on the first tick where
                    // displaySecondaryProgressBar is set and no form exists yet.
                    if (myProgressBarForm == null)
                    {
                        displayProgressBarForm();
                    }
                }

                // Check to see if we need to update the progress bar form
                if (displaySecondaryProgressBar)
                {
                    // myProgressBarForm is checked again here, so a form created just above is
                    // updated on the same tick when displayProgressBarForm has set the field.
                    if (myProgressBarForm != null)
                    {
                        // The maximum is copied before the value, so the mirrored value always
                        // falls within the secondary bar's range.
                        myProgressBarForm.setProgressBarMaximum(toolStripProgressBar.Maximum);
                        myProgressBarForm.setProgressBarValue(toolStripProgressBar.Value);
                    }
                }
            }
            catch
            {
                // used to catch possible error associated with progressBarTimer being disabled
            }
        }
        private void startSamplingBtn_Click(object sender, EventArgs e)
        {
            // Sampling starts from this button; samplingTimer_Elapsed later reports its progress.
            startDataSampling();
        }

        private void stopSamplingBtn_Click(object sender, EventArgs e)
        {
            stopDataSampling();
        }

        internal void readCalibrationsBtn_Click(object sender, EventArgs e)
        {
            // Communication and other controls are disabled for the whole read, so no second
            // device operation can be started from the form until it ends.
            disableCommunicationControls();
            disableControls();

            getCalibrations();
            // The calibrations form is refreshed only if it is open, and only after
            // getCalibrations returns, so it shows the values just read.
            if (myCalibrationsForm != null)
            {
                myCalibrationsForm.update();
            }
            // The progress bar is reset before the controls come back, leaving the bar idle when
            // the user can act again.
            resetMainProgressBar();

            enableCommunicationControls();
            enableControls();
        }

        internal void writeCalibrationsBtn_Click(object sender, EventArgs e)
        {
            // Writing happens only while enableWriteCalibrations is set; otherwise the click
            // leaves everything untouched, including the controls and progress bar.
            if (enableWriteCalibrations)
            {
                disableCommunicationControls();
                disableControls();

                // The save runs with controls disabled, followed by the same form refresh and
                // progress reset as the read above.
                saveCalibrations();
                if (myCalibrationsForm != null)
                {
                    myCalibrationsForm.update();
                }
                resetMainProgressBar();

                enableCommunicationControls();
                enableControls();
            }
        }

        private void downloadPrimaryBtn_Click(object sender, EventArgs e)
        {
            disableCommunicationControls();
            disableControls();
            // All jobs are downloaded in one call while controls are disabled, then the progress
            // bar is reset and the controls are enabled again.
            downloadAllJobs();
            resetMainProgressBar();
            enableCommunicationControls();
            enableControls();
        }

        private void enableSoundCheckBox_Click(object sender, EventArgs e)
        {
            // For a CheckBox, Click fires after the check mark has toggled, so the getter returns
            // the new state. Setting Checked in code raises no Click, so the sound setting is then
            // left unchanged.
            setEnableSamplingSound(getEnableSoundCheckBoxCheckedState());
        }

        private void saveSamplesCheckBox_Click(object sender, EventArgs e)
        {
            // Same pattern as the sound box: the newly toggled state of the save-samples box is
            // passed on.
            setEnableSaveSamples(getSaveSamplesCheckBoxCheckedState());
        }

        private void mainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click on the form's own surface opens the shared context menu.
            // Cursor.Position is in screen coordinates, which is what this Show overload expects.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip.Show(Cursor.Position);
            }
        }
		#endregion

        private void logoPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The logo picture box repeats the right-click menu so the menu also opens over
                // the logo.
                contextMenuStrip.Show(Cursor.Position);
            }
        }

        private void mainToolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The main tool strip repeats the right-click menu as well.
                contextMenuStrip.Show(Cursor.Position);
            }
        }

        private void supportContainerPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // The support container panel repeats the right-click menu as well.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip.Show(Cursor.Position);
            }
        }

        private void mainContainerPanel_MouseClick(object sender, MouseEventArgs e)
        {
            // This panel uses MouseClick rather than MouseDown, so its menu opens when the right
            // button is released, not when it is pressed.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip.Show(Cursor.Position);
            }
        }
        
        private void mainForm_LocationChanged(object sender, EventArgs e)
        {
            // When the main form moves, an open progress bar form is initialized again. Nothing
            // happens if it has not been created.
            if (myProgressBarForm != null)
            {
                myProgressBarForm.initialize();
            }
        }

        private void mainForm_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd fires once after the user finishes dragging the frame, so the progress
            // form is initialized again once per resize rather than on every intermediate size.
            if (myProgressBarForm != null)
            {
                myProgressBarForm.initialize();
            }
        }

        private void samplingTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Each sampling tick shows the stopwatch's running time. Then, if the graph form is
            // open, the whole samplesList is passed to it to redraw.
            updateSamplingElapsedTime(elapsedTimeStopwatch.Elapsed);
            if (mySamplingGraphForm != null)
            {
                mySamplingGraphForm.updateGraph(samplesList);
            }
        }

        private void comPortEdit_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt16 rounds a decimal to the nearest whole number, taking an even result
            // on an exact half, so 3.5 gives 4 and 2.5 gives 2. A value outside the Int16 range
            // throws OverflowException.
            globalComPortNumber = Convert.ToInt16(comPortEdit.Value);
        }

        private void quickConnectCheckBox_Click(object sender, EventArgs e)
        {
            // Any click clears enableQuickConnect, whether it checks or unchecks the box.
            enableQuickConnect = false;
        }

        private void startToolStripDropDownButton_MouseEnter(object sender, EventArgs e)
        {
            // Hover handlers from here on put the mouse-over image on when the pointer enters an
            // item and the plain image back when it leaves. Each pair must name the same item and
            // icon set, or the item keeps the wrong image.
            startToolStripDropDownButton.Image = startIconMouseOver;
        }

        private void startToolStripDropDownButton_MouseLeave(object sender, EventArgs e)
        {
            startToolStripDropDownButton.Image = startIcon;
        }

        private void deviceInformationStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            deviceInformationStartMenuItem.Image = deviceInformationIconMouseOver;
        }

        private void deviceInformationStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            deviceInformationStartMenuItem.Image = deviceInformationIcon;
        }

        private void deviceInfomrationToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Despite the handler's name, the image changed belongs to
            // deviceInformationContextMenuItem, whichever item raises the event.
            deviceInformationContextMenuItem.Image = deviceInformationIconMouseOver;
        }

        private void deviceInfomrationToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            deviceInformationContextMenuItem.Image = deviceInformationIcon;
        }

        private void deviceInformationToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            deviceInformationToolStripButton.Image = deviceInformationIconMouseOver;
        }

        private void deviceInformationToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            deviceInformationToolStripButton.Image = deviceInformationIcon;
        }

        private void batteryCalculatorStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The battery calculator items swap between batteryCalculatorIcon and its mouse-over
            // version.
            batteryCalculatorStartMenuItem.Image = batteryCalculatorIconMouseOver;
        }

        private void batteryCalculatorStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            batteryCalculatorStartMenuItem.Image = batteryCalculatorIcon;
        }

        private void batteryCalculatorToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            batteryCalculatorToolStripMenuItem.Image = batteryCalculatorIconMouseOver;
        }

        private void batteryCalculatorToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            batteryCalculatorToolStripMenuItem.Image = batteryCalculatorIcon;
        }

        private void batteryCalculatorContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            batteryCalculatorContextMenuItem.Image = batteryCalculatorIconMouseOver;
        }

        private void batteryCalculatorContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            batteryCalculatorContextMenuItem.Image = batteryCalculatorIcon;
        }

        private void calibrationsStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            calibrationsStartMenuItem.Image = calibrationsIconMouseOver;
        }

        private void calibrationsStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            calibrationsStartMenuItem.Image = calibrationsIcon;
        }

        private void calibrationsToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            calibrationsToolStripButton.Image = calibrationsIconMouseOver;
        }

        private void calibrationsToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            calibrationsToolStripButton.Image = calibrationsIcon;
        }

        private void calibrationsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // This pair changes calibrationsContextMenuItem, not the tool strip item its name
            // refers to.
            calibrationsContextMenuItem.Image = calibrationsIconMouseOver;
        }

        private void calibrationsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            calibrationsContextMenuItem.Image = calibrationsIcon;
        }
        
        private void memorySnapshotStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The memory snapshot items use the camera icon pair.
            memorySnapshotStartMenuItem.Image = cameraIconMouseOver;
        }

        private void memorySnapshotStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            memorySnapshotStartMenuItem.Image = cameraIcon;
        }

        private void memorySnapshotToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            memorySnapshotToolStripMenuItem.Image = cameraIconMouseOver;
        }

        private void memorySnapshotToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            memorySnapshotToolStripMenuItem.Image = cameraIcon;
        }

        private void memorySnapshotContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            memorySnapshotContextMenuItem.Image = cameraIconMouseOver;
        }

        private void memorySnapshotContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            memorySnapshotContextMenuItem.Image = cameraIcon;
        }

        private void graphStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The graph items use the chart icon pair.
            graphStartMenuItem.Image = chartIconMouseOver;
        }

        private void graphStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            graphStartMenuItem.Image = chartIcon;
        }

        private void graphToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            graphToolStripMenuItem.Image = chartIconMouseOver;
        }

        private void graphToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            graphToolStripMenuItem.Image = chartIcon;
        }

        private void graphContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            graphContextMenuItem.Image = chartIconMouseOver;
        }

        private void graphContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            graphContextMenuItem.Image = chartIcon;
        }

        private void closeAllToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The close-all items use the closeAll icon pair.
            closeAllToolStripMenuItem.Image = closeAllIconMouseOver;
        }

        private void closeAllToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            closeAllToolStripMenuItem.Image = closeAllIcon;
        }

        private void closeAllStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            closeAllStartMenuItem.Image = closeAllIconMouseOver;
        }

        private void closeAllStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            closeAllStartMenuItem.Image = closeAllIcon;
        }

        private void closeAllContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            closeAllContextMenuItem.Image = closeAllIconMouseOver;
        }

        private void closeAllContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            closeAllContextMenuItem.Image = closeAllIcon;
        }

        private void settingsStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            settingsStartMenuItem.Image = settingsIconMouseOver;
        }

        private void settingsStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            settingsStartMenuItem.Image = settingsIcon;
        }

        private void settingsToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            settingsToolStripButton.Image = settingsIconMouseOver;
        }

        private void settingsToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            settingsToolStripButton.Image = settingsIcon;
        }

        private void settingsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // This pair changes settingsContextMenuItem's image, not the tool strip item's.
            settingsContextMenuItem.Image = settingsIconMouseOver;
        }

        private void settingsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            settingsContextMenuItem.Image = settingsIcon;
        }

        private void downloadStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            downloadStartMenuItem.Image = downloadIconMouseOver;
        }

        private void downloadStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            downloadStartMenuItem.Image = downloadIcon;
        }

        private void downloadToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            downloadToolStripButton.Image = downloadIconMouseOver;
        }

        private void downloadToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            downloadToolStripButton.Image = downloadIcon;
        }

        private void downloadToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // This pair changes downloadContextMenuItem's image.
            downloadContextMenuItem.Image = downloadIconMouseOver;
        }

        private void downloadToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            downloadContextMenuItem.Image = downloadIcon;
        }

        private void unitConverterStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The unit converter items swap between unitConverterIcon and its mouse-over version.
            unitConverterStartMenuItem.Image = unitConverterIconMouseOver;
        }

        private void unitConverterStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            unitConverterStartMenuItem.Image = unitConverterIcon;
        }

        private void unitConverterToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            unitConverterToolStripMenuItem.Image = unitConverterIconMouseOver;
        }

        private void unitConverterToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            unitConverterToolStripMenuItem.Image = unitConverterIcon;
        }

        private void unitConverterContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            unitConverterContextMenuItem.Image = unitConverterIconMouseOver;
        }

        private void unitConverterContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            unitConverterContextMenuItem.Image = unitConverterIcon;
        }

        private void diagnosticsStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The diagnostics items swap between diagnosticsIcon and its mouse-over version.
            diagnosticsStartMenuItem.Image = diagnosticsIconMouseOver;
        }

        private void diagnosticsStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            diagnosticsStartMenuItem.Image = diagnosticsIcon;
        }

        private void diagnosticsToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            diagnosticsToolStripMenuItem.Image = diagnosticsIconMouseOver;
        }

        private void diagnosticsToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            diagnosticsToolStripMenuItem.Image = diagnosticsIcon;
        }

        private void diagnosticsContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            diagnosticsContextMenuItem.Image = diagnosticsIconMouseOver;
        }

        private void diagnosticsContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            diagnosticsContextMenuItem.Image = diagnosticsIcon;
        }

        private void toolHistoryStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The tool history items swap between toolHistoryIcon and its mouse-over version.
            toolHistoryStartMenuItem.Image = toolHistoryIconMouseOver;
        }

        private void toolHistoryStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolHistoryStartMenuItem.Image = toolHistoryIcon;
        }
        private void toolHistoryToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolHistoryToolStripMenuItem.Image = toolHistoryIconMouseOver;
        }

        private void toolHistoryToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolHistoryToolStripMenuItem.Image = toolHistoryIcon;
        }
        private void toolHistoryContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            toolHistoryContextMenuItem.Image = toolHistoryIconMouseOver;
        }

        private void toolHistoryContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolHistoryContextMenuItem.Image = toolHistoryIcon;
        }
        private void windowStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The window items use the monitor icon pair.
            windowStartMenuItem.Image = monitorIconMouseOver;
        }

        private void windowStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            windowStartMenuItem.Image = monitorIcon;
        }

        private void windowToolStripDropDownButton_MouseEnter(object sender, EventArgs e)
        {
            windowToolStripDropDownButton.Image = monitorIconMouseOver;
        }

        private void windowToolStripDropDownButton_MouseLeave(object sender, EventArgs e)
        {
            windowToolStripDropDownButton.Image = monitorIcon;
        }

        private void windowToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // This pair changes windowContextMenuItem's image.
            windowContextMenuItem.Image = monitorIconMouseOver;
        }

        private void windowToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            windowContextMenuItem.Image = monitorIcon;
        }
        private void programStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            programStartMenuItem.Image = programIconMouseOver;
        }

        private void programStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            programStartMenuItem.Image = programIcon;
        }

        private void programToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            programToolStripButton.Image = programIconMouseOver;
        }

        private void programToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            programToolStripButton.Image = programIcon;
        }

        private void programToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // This pair changes programContextMenuItem's image.
            programContextMenuItem.Image = programIconMouseOver;
        }

        private void programToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            programContextMenuItem.Image = programIcon;
        }
        private void samplingToolStripMenuItem1_MouseEnter(object sender, EventArgs e)
        {
            // The handler named with ToolStripMenuItem1 changes samplingContextMenuItem1's image.
            samplingContextMenuItem1.Image = samplingIconMouseOver;
        }

        private void samplingToolStripMenuItem1_MouseLeave(object sender, EventArgs e)
        {
            samplingContextMenuItem1.Image = samplingIcon;
        }
        
        private void samplingDropDownButton_MouseEnter(object sender, EventArgs e)
        {
            samplingDropDownButton.Image = samplingIconMouseOver;
        }

        private void samplingDropDownButton_MouseLeave(object sender, EventArgs e)
        {
            samplingDropDownButton.Image = samplingIcon;
        }
        
        private void samplingStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The handler without a number changes samplingStartMenuItem1's image, while the one
            // below changes samplingStartMenuItem2.
            samplingStartMenuItem1.Image = samplingIconMouseOver;
        }

        private void samplingStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            samplingStartMenuItem1.Image = samplingIcon;
        }

        private void samplingStartMenuItem2_MouseEnter(object sender, EventArgs e)
        {
            samplingStartMenuItem2.Image = samplingIconMouseOver;
        }

        private void samplingStartMenuItem2_MouseLeave(object sender, EventArgs e)
        {
            samplingStartMenuItem2.Image = samplingIcon;
        }

        private void samplingToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            samplingToolStripMenuItem.Image = samplingIconMouseOver;
        }

        private void samplingToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            samplingToolStripMenuItem.Image = samplingIcon;
        }

        private void samplingToolStripMenuItem2_MouseEnter(object sender, EventArgs e)
        {
            // The handler named with ToolStripMenuItem2 changes samplingContextMenuItem2's image.
            samplingContextMenuItem2.Image = samplingIconMouseOver;
        }

        private void samplingToolStripMenuItem2_MouseLeave(object sender, EventArgs e)
        {
            samplingContextMenuItem2.Image = samplingIcon;
        }

        private void helpStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            helpStartMenuItem.Image = helpIconMouseOver;
        }

        private void helpStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            helpStartMenuItem.Image = helpIcon;
        }

        private void helpToolStripDropDownButton_MouseEnter(object sender, EventArgs e)
        {
            helpToolStripDropDownButton.Image = helpIconMouseOver;
        }

        private void helpToolStripDropDownButton_MouseLeave(object sender, EventArgs e)
        {
            helpToolStripDropDownButton.Image = helpIcon;
        }

        private void helpToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // This pair changes helpContextMenuItem's image.
            helpContextMenuItem.Image = helpIconMouseOver;
        }

        private void helpToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            helpContextMenuItem.Image = helpIcon;
        }

        private void debugStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The debug items swap between debugIcon and its mouse-over version.
            debugStartMenuItem.Image = debugIconMouseOver;
        }

        private void debugStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            debugStartMenuItem.Image = debugIcon;
        }

        private void debugToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            debugToolStripMenuItem.Image = debugIconMouseOver;
        }

        private void debugToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            debugToolStripMenuItem.Image = debugIcon;
        }

        private void debugContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            debugContextMenuItem.Image = debugIconMouseOver;
        }

        private void debugContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            debugContextMenuItem.Image = debugIcon;
        }

        private void debugPlusToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The debug-plus item uses the same mouse-over image as the debug items.
            debugPlusToolStripMenuItem.Image = debugIconMouseOver;
        }
    }
}
