/*
 * Supplies the form's device-setup logic: cross-thread accessors for grid, checkbox and text-box
 * state; a check that the gauge on the selected COM port is the one already connected; and a
 * connect routine that identifies, builds and health-checks a gauge. The accessors all follow one
 * pattern: when called off the UI thread they re-invoke themselves on the control's owning thread.
 * connectMemoryDevice creates a generic tool, lets it find the port and baud rate, then has
 * initializeMemoryDevice swap it for a device-specific tool chosen by device ID. validateDevice
 * repeats this on a throwaway scan tool and compares the result against connectedMemoryTool, so it
 * relies on an earlier successful connect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using System.IO.Ports;
using System.Timers;
using System.Xml.Serialization;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class simpleModeMainForm : Form
    {
        #region Fields
        #endregion

        #region Methods

        // [USR : GRP : CLASS : METHOD]
        #region GetProgramStepsDataGridReadOnlyState
        // getProgramStepsDataGridReadOnlyState
        private bool getProgramStepsDataGridReadOnlyState()
        {
            // If the caller is off the thread that owns the grid, Invoke blocks until the delegate
            // has run there. The recursive call then takes the else branch, and its boxed result
            // is cast back to bool.
            if (programStepsDataGrid.InvokeRequired)
            {
                // The Func<bool> wraps this same method, so exactly one extra call happens, on the
                // owning thread.
                return (bool)programStepsDataGrid.Invoke(new Func<bool>(getProgramStepsDataGridReadOnlyState));
            }
            else
            {
                // Only reached on the owning thread, so reading ReadOnly here does not touch the
                // control across threads.
                return programStepsDataGrid.ReadOnly;
            }
        }
        #endregion

        // [USR : GRP : CLASS : METHOD]
        #region SetIntervalNumberColumnReadOnlyState
        // setIntervalNumberColumnReadOnlyState
        private void setIntervalNumberColumnReadOnlyState(Boolean enabled)
        {
            // Checks the grid's InvokeRequired because the column has no handle of its own; the
            // grid owns it.
            if (programStepsDataGrid.InvokeRequired)
            {
                // The argument is packed into an object array so Invoke can pass it to the
                // Action<Boolean> that re-enters this method.
                programStepsDataGrid.Invoke(new Action<Boolean>(setIntervalNumberColumnReadOnlyState), new object[] { enabled });
            }
            else
            {
                // The parameter named enabled is written to ReadOnly as it stands, so passing true
                // locks the interval number column against editing.
                intervalNumberColumn.ReadOnly = enabled;
            }
        }
        #endregion

        // [USR : GRP : CLASS : METHOD]
        #region GetIntervalNumberColumnReadOnlyState
        // getIntervalNumberColumnReadOnlyState
        private bool getIntervalNumberColumnReadOnlyState()
        {
            // Same marshaling as the other getters, keyed on the grid that hosts the column.
            if (programStepsDataGrid.InvokeRequired)
            {
                // Invoke returns object, so the unboxing cast to bool is needed; the value comes
                // from the else branch running on the UI thread.
                return (bool)programStepsDataGrid.Invoke(new Func<bool>(getIntervalNumberColumnReadOnlyState));
            }
            else
            {
                return intervalNumberColumn.ReadOnly;
            }
        }
        #endregion

        // [USR : GRP : CLASS : METHOD]
        #region SetFastSamplingModeCheckBoxCheckedState
        // setFastSamplingModeCheckBoxCheckedState
        private void setFastSamplingModeCheckBoxCheckedState(Boolean enabled)
        {
            // Setting Checked from a worker thread would cross threads, so the call is routed
            // through Invoke first.
            if (fastSamplingModeCheckBox.InvokeRequired)
            {
                // Invoke is synchronous, so the box is already updated when this method returns to
                // the worker thread.
                fastSamplingModeCheckBox.Invoke(new Action<Boolean>(setFastSamplingModeCheckBoxCheckedState), new object[] { enabled });
            }
            else
            {
                // Setting Checked here raises the checkbox's own change events on the UI thread,
                // if any are attached.
                fastSamplingModeCheckBox.Checked = enabled;
            }
        }
        #endregion

        // [USR : GRP : CLASS : METHOD]
        #region GetFastSamplingModeCheckBoxCheckedState
        // getFastSamplingModeCheckBoxCheckedState
        private bool getFastSamplingModeCheckBoxCheckedState()
        {
            // Lets background code read the checkbox state without touching the control off its
            // thread.
            if (fastSamplingModeCheckBox.InvokeRequired)
            {
                // The boxed bool from the marshaled call is unboxed here; a null result would
                // throw, but Checked is a plain bool.
                return (bool)fastSamplingModeCheckBox.Invoke(new Func<bool>(getFastSamplingModeCheckBoxCheckedState));
            }
            else
            {
                return fastSamplingModeCheckBox.Checked;
            }
        }
        #endregion

        // [USR : GRP : CLASS : METHOD]
        #region SetSROModeCheckBoxCheckedState
        // setSROModeCheckBoxCheckedState
        private void setSROModeCheckBoxCheckedState(Boolean enabled)
        {
            // Same pattern as the fast-sampling setter, applied to the SRO mode checkbox.
            if (sroModeCheckBox.InvokeRequired)
            {
                sroModeCheckBox.Invoke(new Action<Boolean>(setSROModeCheckBoxCheckedState), new object[] { enabled });
            }
            else
            {
                // Only the Checked state changes here; whether the box is enabled is set by
                // setSROModeCheckBoxEnabledState.
                sroModeCheckBox.Checked = enabled;
            }
        }
        #endregion

        // [USR : GRP : CLASS : METHOD]
        #region GetSROModeCheckBoxCheckedState
        // getSROModeCheckBoxCheckedState
        private bool getSROModeCheckBoxCheckedState()
        {
            // Routes the read to the UI thread when needed and returns the checkbox state
            // unchanged.
            if (sroModeCheckBox.InvokeRequired)
            {
                return (bool)sroModeCheckBox.Invoke(new Func<bool>(getSROModeCheckBoxCheckedState));
            }
            else
            {
                return sroModeCheckBox.Checked;
            }
        }
        #endregion

        // [USR : GRP : CLASS : METHOD]
        #region SetSROModeCheckBoxEnabledState
        // setSROModeCheckBoxEnabledState
        private void setSROModeCheckBoxEnabledState(Boolean enabled)
        {
            // Controls the Enabled property, which is separate from Checked; a disabled box still
            // reports its last Checked value.
            if (sroModeCheckBox.InvokeRequired)
            {
                sroModeCheckBox.Invoke(new Action<Boolean>(setSROModeCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                // The parameter value goes straight to Enabled, so false greys out the checkbox.
                sroModeCheckBox.Enabled = enabled;
            }
        }
        #endregion

        // [USR : GRP : CLASS : METHOD]
        #region SetFastSamplingModeCheckBoxEnabledState
        // setFastSamplingModeCheckBoxEnabledState
        private void setFastSamplingModeCheckBoxEnabledState(Boolean enabled)
        {
            // Counterpart of the SRO enable setter, for the fast-sampling checkbox.
            if (fastSamplingModeCheckBox.InvokeRequired)
            {
                fastSamplingModeCheckBox.Invoke(new Action<Boolean>(setFastSamplingModeCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                fastSamplingModeCheckBox.Enabled = enabled;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region GetJobListDataGridRowCount
        // getJobListDataGridRowCount
        private int getJobListDataGridRowCount()
        {
            // Row count is read on the grid's thread so that a background caller sees the value
            // the UI currently shows.
            if (jobListDataGrid.InvokeRequired)
            {
                // The Func<int> result comes back boxed and is unboxed to int.
                return (int)jobListDataGrid.Invoke(new Func<int>(getJobListDataGridRowCount));
            }
            else
            {
                // RowCount counts every row the grid holds, including any new-row placeholder the
                // grid shows.
                return jobListDataGrid.RowCount;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetJobListDataGridRowCount
        // setJobListDataGridRowCount
        private void setJobListDataGridRowCount(int value)
        {
            // Resizing the grid must happen on its owning thread, so a worker-thread call is
            // marshaled first.
            if (jobListDataGrid.InvokeRequired)
            {
                jobListDataGrid.Invoke(new Action<int>(setJobListDataGridRowCount), new object[] { value });
            }
            else
            {
                // Assigning RowCount on a DataGridView adds or removes rows at the end, so
                // lowering it drops trailing rows.
                jobListDataGrid.RowCount = value;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region GetJobListDataGridColumnCount
        // getJobListDataGridColumnCount
        private int getJobListDataGridColumnCount()
        {
            // Marshaled read of the column count, following the same pattern as the row-count
            // getter.
            if (jobListDataGrid.InvokeRequired)
            {
                return (int)jobListDataGrid.Invoke(new Func<int>(getJobListDataGridColumnCount));
            }
            else
            {
                return jobListDataGrid.ColumnCount;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetJobListDataGridColumnCount
        // setJobListDataGridColumnCount
        private void setJobListDataGridColumnCount(int value)
        {
            // Changes to the column layout go through Invoke when called from a non-UI thread.
            if (jobListDataGrid.InvokeRequired)
            {
                jobListDataGrid.Invoke(new Action<int>(setJobListDataGridColumnCount), new object[] { value });
            }
            else
            {
                // Assigning ColumnCount adds or removes columns at the end of the grid.
                jobListDataGrid.ColumnCount = value;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetElapsedTimeTextBoxText
        // setElapsedTimeTextBoxText
        private void setElapsedTimeTextBoxText(string text)
        {
            // Lets timing code running off the UI thread update the elapsed-time box.
            if (elapsedTimeTextBox.InvokeRequired)
            {
                elapsedTimeTextBox.Invoke(new Action<string>(setElapsedTimeTextBoxText), new object[] { text });
            }
            else
            {
                // connectMemoryDevice passes an empty string here to clear the box, or the
                // localized error text on failure.
                elapsedTimeTextBox.Text = text;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetPressureRawTextBoxText
        // setPressureRawTextBoxText
        private void setPressureRawTextBoxText(string text)
        {
            // Raw pressure readings may arrive on a worker thread, so the write is marshaled to
            // the box's owner.
            if (pressureRawTextBox.InvokeRequired)
            {
                pressureRawTextBox.Invoke(new Action<string>(setPressureRawTextBoxText), new object[] { text });
            }
            else
            {
                // Cleared on a successful connect and set to the error text when identification or
                // connection fails.
                pressureRawTextBox.Text = text;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetPressureRawTextBoxBackColor
        // setPressureRawTextBoxBackColor
        private void setPressureRawTextBoxBackColor(Color backColor)
        {
            // Colors are marshaled too, since BackColor is also a control property tied to the
            // owning thread.
            if (pressureRawTextBox.InvokeRequired)
            {
                pressureRawTextBox.Invoke(new Action<Color>(setPressureRawTextBoxBackColor), new object[] { backColor });
            }
            else
            {
                // After a successful connect the form resets this color to SimpleModeColor2.
                pressureRawTextBox.BackColor = backColor;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetPressureRawTextBoxForeColor
        // setPressureRawTextBoxForeColor
        private void setPressureRawTextBoxForeColor(Color foreColor)
        {
            // Foreground color counterpart of the raw pressure background setter.
            if (pressureRawTextBox.InvokeRequired)
            {
                pressureRawTextBox.Invoke(new Action<Color>(setPressureRawTextBoxForeColor), new object[] { foreColor });
            }
            else
            {
                pressureRawTextBox.ForeColor = foreColor;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetTemperatureRawTextBoxText
        // setTemperatureRawTextBoxText
        private void setTemperatureRawTextBoxText(string text)
        {
            // Same marshaled text write as the raw pressure box, for raw temperature.
            if (temperatureRawTextBox.InvokeRequired)
            {
                temperatureRawTextBox.Invoke(new Action<string>(setTemperatureRawTextBoxText), new object[] { text });
            }
            else
            {
                temperatureRawTextBox.Text = text;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetTemperatureRawTextBoxBackColor
        // setTemperatureRawTextBoxBackColor
        private void setTemperatureRawTextBoxBackColor(Color backColor)
        {
            // Background color setter for the raw temperature box, marshaled like the others.
            if (temperatureRawTextBox.InvokeRequired)
            {
                temperatureRawTextBox.Invoke(new Action<Color>(setTemperatureRawTextBoxBackColor), new object[] { backColor });
            }
            else
            {
                temperatureRawTextBox.BackColor = backColor;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetTemperatureRawTextBoxForeColor
        // setTemperatureRawTextBoxForeColor
        private void setTemperatureRawTextBoxForeColor(Color foreColor)
        {
            // Foreground color setter for the raw temperature box.
            if (temperatureRawTextBox.InvokeRequired)
            {
                temperatureRawTextBox.Invoke(new Action<Color>(setTemperatureRawTextBoxForeColor), new object[] { foreColor });
            }
            else
            {
                temperatureRawTextBox.ForeColor = foreColor;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetPressureRealTextBoxText
        // setPressureRealTextBoxText
        private void setPressureRealTextBoxText(string text)
        {
            // Text writer for the real pressure box; connect either clears it or fills it with the
            // error text.
            if (pressureRealTextBox.InvokeRequired)
            {
                pressureRealTextBox.Invoke(new Action<string>(setPressureRealTextBoxText), new object[] { text });
            }
            else
            {
                pressureRealTextBox.Text = text;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region SetTemperatureRealTextBoxText
        // setTemperatureRealTextBoxText
        private void setTemperatureRealTextBoxText(string text)
        {
            // Text writer for the real temperature box, handled the same way as the real pressure
            // box.
            if (temperatureRealTextBox.InvokeRequired)
            {
                temperatureRealTextBox.Invoke(new Action<string>(setTemperatureRealTextBoxText), new object[] { text });
            }
            else
            {
                temperatureRealTextBox.Text = text;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region ValidateDevice
        // GROUP: Validate Device [USR : GRP : CLASS : METHOD]
        #region Validate Device
        // validateDevice
        public bool validateDevice(ref bool validTool, bool allowToProceed, out string communicationFailureMessage)
        {
            // Only set true once the NULL command, device ID and serial number reads have all
            // succeeded, or by the verification bypass below. It says nothing about whether the
            // device matches.
            bool retVal = false;
            bool unknownDevice = false;
            // Reset up front so that every early exit, including a failed NULL or ID read, reports
            // the device as not valid.
            validTool = false;
            // Starts empty; the bypass path leaves it empty because no communication takes place.
            communicationFailureMessage = "";

            //Only used for the scenario of moving a memory module from one device to another
            if (mainFormInstance.SuperUser && !mainFormInstance.EnableDeviceVerification)
            {
                // The bypass returns success without opening the port and without resetting the
                // progress bar.
                retVal = true;
                validTool = true;
            }
            else
            {
                // Debug trace only; the real checks follow through a separate scan tool, so
                // connectedMemoryTool is not replaced by the reads.
                mainFormInstance.setDebugText("VERIFYING DEVICE");

                //Find the device
                genericMemoryTool portScanTool = new genericMemoryTool(setTextCallBack, messageBoxShowCallBack,
                            messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack,
                            updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack,
                            stopSamplingCallBack, mainFormInstance.MaxMessageRetries, mainFormInstance.ResponseWaitTime,
                            mainFormInstance.SamplingCountBufferSize);

                // Zero placeholders filled by readDeviceID through ref; they only feed
                // initializeMemoryDevice when that read succeeds.
                int myDeviceID = 0;
                int myModel = 0;
                int myFWDate = 0;
                // Initial value only; it is passed by ref to readDeviceID and is not used
                // afterwards in this method.
                DateTime fwDate = DateTime.FromOADate(0);

                //Verify the selected com port returns a response to a NULL command
                if (portScanTool.sendNull(globalComPortNumber))
                {
                    //Verify the selected com port returns a Device Code
                    if (portScanTool.readDeviceID(globalComPortNumber, ref myDeviceID, ref myModel, ref myFWDate, ref fwDate))
                    {
                        // Replaces portScanTool with the tool type for this device ID, so the
                        // serial read and comparison below use that instance. For an unrecognized
                        // ID the generic tool stays and unknownDevice turns true.
                        initializeMemoryDevice(ref portScanTool, myDeviceID, myModel, myFWDate, ref unknownDevice);

                        //Verify the selected com port returns a Serial Number
                        if (portScanTool.readDeviceSerialNumber(globalComPortNumber))
                        {
                            //Get here when the device serial number has been read from the device
                            //  at the selected com port.  Proceed to verify the device against the current
                            //  memory device.
                            validTool = mainFormInstance.compareToolInfoObjects_Quick(connectedMemoryTool, portScanTool);

                            // A mismatch means the gauge on the port differs from
                            // connectedMemoryTool, the gauge from the last connect.
                            if (validTool == false)
                            {
                                mainFormInstance.setDebugText("DEVICE IS NOT ORIGINAL");
                                // Blank debug line used as a visual separator after each verdict.
                                mainFormInstance.setDebugText("");

                                // Only callers that pass allowToProceed get the choice to switch
                                // to the new gauge; the others get a blocking error box.
                                if (allowToProceed)
                                {
                                    // Convert.ToChar(13) inserts carriage returns, giving blank
                                    // lines between the three localized parts. A true return means
                                    // the user confirmed.
                                    if (showMessageBox_PromptResponse(languageResource.str_deviceInfoDoesNotMatch + Convert.ToChar(13) +
                                        Convert.ToChar(13) + languageResource.str_deviceDataIntegrityRisk + Convert.ToChar(13) + Convert.ToChar(13) +
                                        languageResource.str_confirmDeviceNotMatch, messageBoxMessageIndex.showQuestion))
                                    {
                                        // Reconnecting makes connectedMemoryTool the gauge that is
                                        // now attached. The validTool result that follows is taken
                                        // from the reconnect result and the unknownDevice flag of
                                        // the scan above.
                                        if (connectMemoryDevice() && unknownDevice == false)
                                        {
                                            // update refreshes the form from the newly connected
                                            // tool before validTool is raised.
                                            update();
                                            validTool = true;
                                        }
                                        else
                                        {
                                            // Declining the prompt skips this whole block and
                                            // leaves validTool false from the comparison, while
                                            // the method still returns true.
                                            validTool = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // Without permission to proceed the user only gets an error
                                    // box; validTool stays false and retVal still becomes true
                                    // below.
                                    showMessageBox(languageResource.str_deviceInfoDoesNotMatch + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_OperationCannotComplete, messageBoxIcons.Error);
                                }
                            }
                            else
                            {
                                // Match case: nothing else changes and validTool keeps the true
                                // result from the comparison.
                                mainFormInstance.setDebugText("DEVICE OK");
                                mainFormInstance.setDebugText("");
                            }
                            // Reached for both match and mismatch, so true here means only that
                            // communication succeeded; validTool carries the verdict.
                            retVal = true;
                        }
                    }
                }
                // Copied whether or not any step failed, so the caller can show why a read failed;
                // after a success it holds whatever the tool last recorded.
                communicationFailureMessage = portScanTool.MostRecentCommunicationFailureMessage;
                // Runs on every non-bypass path, including after the confirmed reconnect.
                resetMainProgressBar();
            }

            // Returns false if any of the three reads failed, and in that case validTool is also
            // false.
            return retVal;
        }
        #endregion
        #endregion

        // GROUP: Initialize memory device [USR : GRP : CLASS : METHOD]
        #region Initialize Memory Device
        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region InitializeMemoryDevice
        // initializeMemoryDevice
        public void initializeMemoryDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding, ref bool unknownDevice)
        {
            // Maps the device ID reported by the gauge to the builder for its tool type. Several
            // IDs share one builder: 177 and 208 both build a HadesTool, and 212 to 215 all build
            // a Hades2Tool.
            switch (deviceID)
            {
                // The builder overwrites the caller's variable through ref, so the generic tool
                // passed in is discarded.
                case 129:
                    initializeLaf8Device(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                // Each builder also receives model and firmwareDateEncoding unchanged and passes
                // them to the new tool's constructor.
                case 139:
                    initializeHalfInchDevice(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 161:
                    initializeQM200Device(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 177:
                    initializeHadesDevice(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 208:
                    initializeHadesDevice(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 178:
                    initializeQM200Device(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 179:
                    initializeMegaQuartzDevice(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 186:
                    initializeQM200Device(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 187:
                    initializeQM200PlusDevice(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 188:
                    initializeQM200PlusDevice(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 212:
                    initializeHades2Device(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 213:
                    initializeHades2Device(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 214:
                    initializeHades2Device(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                case 215:
                    initializeHades2Device(ref myTool, deviceID, model, firmwareDateEncoding);
                    break;
                default:
                    // The caller's tool is left untouched and only the flag is raised; this method
                    // shows no message itself. connectMemoryDevice reports the case through
                    // initializeUnknownDevice.
                    unknownDevice = true;
                    break;
            }
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region InitializeLaf8Device
        // initializeLaf8Device
        private void initializeLaf8Device(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            // Both tolerance values come from mainFormInstance and are passed to the tool
            // constructor as its last two arguments.
            double upperTolerance;
            double lowerTolerance;
            mainFormInstance.calculatePressureToleranceValues(out upperTolerance);
            mainFormInstance.calculatePressureToleranceValues(out lowerTolerance);
            // The new tool gets the form's callbacks, retry and wait settings, and
            // this.communicationBaudRate, so the baud rate must already be set.
            // connectMemoryDevice sets it in identifyConnectedDevice before calling here.
            myTool = new Laf8Tool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack,
                            setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid,
                            dataSampleReceivedCallBack, stopSamplingCallBack, mainFormInstance.MaxMessageRetries, mainFormInstance.ResponseWaitTime,
                            this.communicationBaudRate, mainFormInstance.SamplingCountBufferSize, deviceID, model, firmwareDateEncoding,
                            Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect,
                            Properties.Settings.Default.settings_calibrationExpirationDays,
                            upperTolerance,
                            lowerTolerance);
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region InitializeHalfInchDevice
        // initializeHalfInchDevice
        private void initializeHalfInchDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            // Tolerance values are obtained from mainFormInstance before the tool is built.
            double upperTolerance;
            double lowerTolerance;
            mainFormInstance.calculatePressureToleranceValues(out upperTolerance);
            mainFormInstance.calculatePressureToleranceValues(out lowerTolerance);
            // Built with the same constructor arguments as the other tool types; only the class
            // differs.
            myTool = new HalfInchTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack,
                            setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid,
                            dataSampleReceivedCallBack, stopSamplingCallBack, mainFormInstance.MaxMessageRetries, mainFormInstance.ResponseWaitTime,
                            this.communicationBaudRate, mainFormInstance.SamplingCountBufferSize, deviceID, model, firmwareDateEncoding,
                            Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect,
                            Properties.Settings.Default.settings_calibrationExpirationDays,
                            upperTolerance,
                            lowerTolerance);
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region InitializeHadesDevice
        // initializeHadesDevice
        private void initializeHadesDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            // Shared by device IDs 177 and 208.
            double upperTolerance;
            double lowerTolerance;
            mainFormInstance.calculatePressureToleranceValues(out upperTolerance);
            mainFormInstance.calculatePressureToleranceValues(out lowerTolerance);
            // The calibration algorithm choice and expiration days come from the application's
            // saved settings at build time, so later changes apply only to tools built afterwards.
            myTool = new HadesTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack,
                            setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid,
                            dataSampleReceivedCallBack, stopSamplingCallBack, mainFormInstance.MaxMessageRetries, mainFormInstance.ResponseWaitTime,
                            this.communicationBaudRate, mainFormInstance.SamplingCountBufferSize, deviceID, model, firmwareDateEncoding,
                            Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect,
                            Properties.Settings.Default.settings_calibrationExpirationDays,
                            upperTolerance,
                            lowerTolerance);
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region InitializeMegaQuartzDevice
        // initializeMegaQuartzDevice
        private void initializeMegaQuartzDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            // Builder for device ID 179.
            double upperTolerance;
            double lowerTolerance;
            mainFormInstance.calculatePressureToleranceValues(out upperTolerance);
            mainFormInstance.calculatePressureToleranceValues(out lowerTolerance);
            // Same argument list as the other builders, passed to a MegaQuartzTool.
            myTool = new MegaQuartzTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack,
                            setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid,
                            dataSampleReceivedCallBack, stopSamplingCallBack, mainFormInstance.MaxMessageRetries, mainFormInstance.ResponseWaitTime,
                            this.communicationBaudRate, mainFormInstance.SamplingCountBufferSize, deviceID, model, firmwareDateEncoding,
                            Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect,
                            Properties.Settings.Default.settings_calibrationExpirationDays,
                            upperTolerance,
                            lowerTolerance);
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region InitializeQM200Device
        // initializeQM200Device
        private void initializeQM200Device(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            // Shared by device IDs 161, 178 and 186.
            double upperTolerance;
            double lowerTolerance;
            mainFormInstance.calculatePressureToleranceValues(out upperTolerance);
            mainFormInstance.calculatePressureToleranceValues(out lowerTolerance);
            // The ref assignment replaces the caller's tool with the QM200Tool built here.
            myTool = new QM200Tool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack,
                            setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid,
                            dataSampleReceivedCallBack, stopSamplingCallBack, mainFormInstance.MaxMessageRetries, mainFormInstance.ResponseWaitTime,
                            this.communicationBaudRate, mainFormInstance.SamplingCountBufferSize, deviceID, model, firmwareDateEncoding,
                            Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect,
                            Properties.Settings.Default.settings_calibrationExpirationDays,
                            upperTolerance,
                            lowerTolerance);
        }
        #endregion

        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region InitializeQM200PlusDevice
        // initializeQM200PlusDevice
        private void initializeQM200PlusDevice(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            // Shared by device IDs 187 and 188.
            double upperTolerance;
            double lowerTolerance;
            mainFormInstance.calculatePressureToleranceValues(out upperTolerance);
            mainFormInstance.calculatePressureToleranceValues(out lowerTolerance);
            // Same argument list as the other builders, passed to a QM200PlusTool.
            myTool = new QM200PlusTool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack,
                            setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid,
                            dataSampleReceivedCallBack, stopSamplingCallBack, mainFormInstance.MaxMessageRetries, mainFormInstance.ResponseWaitTime,
                            this.communicationBaudRate, mainFormInstance.SamplingCountBufferSize, deviceID, model, firmwareDateEncoding,
                            Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect,
                            Properties.Settings.Default.settings_calibrationExpirationDays,
                            upperTolerance,
                            lowerTolerance);
        }
        #endregion

        // GROUP: Initialize Hades2 Device [USR : GRP : CLASS : METHOD]
        #region Initialize Hades2 Device
        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region Initialize Hades2 Device
        // initializeHades2Device
        private void initializeHades2Device(ref genericMemoryTool myTool, int deviceID, int model, int firmwareDateEncoding)
        {
            // Shared by device IDs 212 through 215.
            double upperTolerance;
            double lowerTolerance;
            mainFormInstance.calculatePressureToleranceValues(out upperTolerance);
            mainFormInstance.calculatePressureToleranceValues(out lowerTolerance);
            // The device ID is passed through, so tools built from different IDs in this group
            // keep their own ID.
            myTool = new Hades2Tool(setTextCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack,
                            setToolStripStatusCallBack, updateProgressBarCallBack, updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid,
                            dataSampleReceivedCallBack, stopSamplingCallBack, mainFormInstance.MaxMessageRetries, mainFormInstance.ResponseWaitTime,
                            this.communicationBaudRate, mainFormInstance.SamplingCountBufferSize, deviceID, model, firmwareDateEncoding,
                            Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect,
                            Properties.Settings.Default.settings_calibrationExpirationDays,
                            upperTolerance,
                            lowerTolerance);
        }
        #endregion
        #endregion

        // GROUP: Initialize Unknown Device [USR : GRP : CLASS : METHOD]
        #region Initialize Unknown Device
        // Gateway_Simple_Mode [USR : GRP : CLASS : METHOD]
        #region Initialize Unknown Device
        // initializeUnknownDevice
        private void initializeUnknownDevice()
        {
            // Reports the unrecognized ID to the user; the caller then skips connect entirely.
            showMessageBox(languageResource.str_UnknownDevice, messageBoxIcons.Error);
        }
        #endregion
        #endregion
        #endregion

        // GROUP: Connect Memory Device [USR : GRP : CLASS : METHOD]
        #region Connect Memory Device
        // connectMemoryDevice [USR : GRP : CLASS : METHOD]
        #region ConnectMemoryDevice
        // connectMemoryDevice
        private bool connectMemoryDevice()
        {
            // Stays false unless the device is identified, recognized and connected.
            bool retVal = false;
            bool allowToProceed = false;

            // Cleared first so that every failing or cancelled path leaves the form marked as
            // disconnected; it is set true only after connect succeeds.
            memoryDeviceConnected = false;

            // While a format is in progress the user must confirm before connecting; declining
            // returns false with no control changes.
            if (mainFormInstance.FormatInProgress)
            {
                if (showMessageBox_PromptResponse(languageResource.str_DeviceFormattingMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_DeviceFormattingMessage2 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_DoYouWishToContinue, messageBoxMessageIndex.showQuestion))
                {
                    allowToProceed = true;
                }
            }
            else
            {
                allowToProceed = true;
            }

            if (allowToProceed)
            {
                // Progress bar shown and controls disabled for the duration of the connection
                // attempt; each later branch re-enables what it needs.
                progressBar.Visible = true;
                disableCommunicationControls();
                disableControls();

                // A fresh generic tool is created every time, so the previous connectedMemoryTool
                // is dropped before the new device is known.
                connectedMemoryTool = new genericMemoryTool(setTextCallBack, messageBoxShowCallBack,
                                    messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack,
                                    updateDownloadFormJobListDataGrid, updateDiagnosticsTestsDataGrid, dataSampleReceivedCallBack,
                                    stopSamplingCallBack, mainFormInstance.MaxMessageRetries, mainFormInstance.ResponseWaitTime,
                                    mainFormInstance.SamplingCountBufferSize);

                // Scans for the device and writes the port number and baud rate found into the
                // form fields by ref. The builders read communicationBaudRate, so this must run
                // before initializeMemoryDevice.
                if (connectedMemoryTool.identifyConnectedDevice(true, ref globalComPortNumber, ref communicationBaudRate))
                {
                    bool unknownDevice = false;
                    // The arguments are read from the generic tool before the call replaces
                    // connectedMemoryTool with the device-specific one.
                    this.initializeMemoryDevice(ref connectedMemoryTool, connectedMemoryTool.DeviceID, connectedMemoryTool.Model, connectedMemoryTool.FirmwareDateEncoding, ref unknownDevice);
                    // BoardType is read from the replaced tool, or from the generic one if the ID
                    // was not recognized.
                    mainFormInstance.setDebugText("Detected Device: " + connectedMemoryTool.BoardType);

                    if (unknownDevice)
                    {
                        initializeUnknownDevice();
                    }
                    else
                    {
                        // Opens the connection on the port found during identification.
                        if (connectedMemoryTool.connect(globalComPortNumber))
                        {
                            // Copies the calibration values read from the gauge into form fields;
                            // the _backup copies keep the values as read at connect time.
                            this.globalPressureNP = connectedMemoryTool.calibrationInfo.pressureNP;
                            this.globalPressureNT = connectedMemoryTool.calibrationInfo.pressureNT;
                            this.globalTemperatureNP = connectedMemoryTool.calibrationInfo.temperatureNP;
                            this.globalTemperatureNT = connectedMemoryTool.calibrationInfo.temperatureNT;
                            this.globalPressureNP_backup = this.globalPressureNP;
                            this.globalPressureNT_backup = this.globalPressureNT;
                            this.globalTemperatureNP_backup = this.globalTemperatureNP;
                            this.globalTemperatureNT_backup = this.globalTemperatureNT;
                            resetMainProgressBar();

                            // Set before update so the refresh sees the form as connected.
                            memoryDeviceConnected = true;
                            update();

                            // Both factors are widened to UInt64 before multiplying to avoid int
                            // overflow; for example 30 blocks × 1000 samples gives 30000 samples.
                            UInt64 totalSamples = Convert.ToUInt64(connectedMemoryTool.TotalJobBlocks) * Convert.ToUInt64(connectedMemoryTool.TotalSamplesPerBlock);
                            // getSampleCapacity(false) gives the capacity that both usage checks
                            // below measure against.
                            double sampleCapacity = Convert.ToDouble(connectedMemoryTool.getSampleCapacity(false));

                            // Contiguous memory uses the full capacity. With 30000 samples and a
                            // capacity of 40000, the percentage is 75 and the warning fires
                            // because 30000 ≥ truncate(30000).
                            if (connectedMemoryTool.deviceSettings.IsContiguous)
                            {
                                // Math.Round with zero digits uses round-half-to-even by default,
                                // so 62.5 shows as 62.
                                double percentUsed = Math.Round((double)(totalSamples) / sampleCapacity * 100, 0);
                                // Clamped so the message never reports more than 100%.
                                if (percentUsed > 100)
                                {
                                    percentUsed = 100;
                                }

                                // Compares raw sample counts, not the rounded percentage, so the
                                // warning fires at 75% of capacity even when the display rounds
                                // down.
                                if (totalSamples >= Math.Truncate(sampleCapacity * 0.75))
                                {
                                    showMessageBox(languageResource.str_MemoryAlmostFull + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_MemoryUsage + ": " + Convert.ToString(percentUsed) + "%", messageBoxIcons.Warning);
                                }
                            }
                            else if (connectedMemoryTool.deviceSettings.IsRedundant)
                            {
                                // Redundant memory scales used samples by
                                // MemoryCapacityDivider_Backup. With a divider of 2, 30000 samples
                                // and a capacity of 40000 give 150%, clamped to 100.
                                double percentUsed = Math.Round(Convert.ToDouble(totalSamples * Convert.ToUInt64(connectedMemoryTool.MemoryCapacityDivider_Backup)) / sampleCapacity * 100, 0);
                                if (percentUsed > 100)
                                {
                                    percentUsed = 100;
                                }

                                // The threshold is 75% of the capacity divided by the divider:
                                // 40000 / 2 × 0.75 = 15000 samples in the example.
                                if (totalSamples >= Math.Truncate((sampleCapacity / connectedMemoryTool.MemoryCapacityDivider_Backup) * 0.75))
                                {
                                    showMessageBox(languageResource.str_MemoryAlmostFull + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_MemoryUsage + ": " + Convert.ToString(percentUsed) + "%", messageBoxIcons.Warning);
                                }
                            }

                            // With backup chips present, all thirteen health flags are checked,
                            // including backup and mirror status. Otherwise only the four primary
                            // block flags are checked.
                            if (connectedMemoryTool.BackupChipSet.Count > 0)
                            {
                                if (!connectedMemoryTool.BadBlockTableBackupOK ||
                                    !connectedMemoryTool.BadBlockTablePrimaryOK ||
                                    !connectedMemoryTool.BadBlockTableMirrored ||
                                    !connectedMemoryTool.CalibrationBlockBackupOK ||
                                    !connectedMemoryTool.CalibrationBlockPrimaryOK ||
                                    !connectedMemoryTool.CalibrationBlockMirrored ||
                                    !connectedMemoryTool.ProgramBlockBackupOK ||
                                    !connectedMemoryTool.ProgramBlockPrimaryOK ||
                                    !connectedMemoryTool.ProgramBlockMirrored ||
                                    !connectedMemoryTool.DeviceInformationBlockBackupOK ||
                                    !connectedMemoryTool.DeviceInformationBlockPrimaryOK ||
                                    !connectedMemoryTool.DeviceInformationBlockMirrored ||
                                    !connectedMemoryTool.CalibrationsEEPROMOK)
                                {
                                    // One combined warning regardless of which flag failed; the
                                    // connection still counts as successful.
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                }
                            }
                            else
                            {
                                // Single-chip devices have no backup or mirror, so only the
                                // primary copies are tested.
                                if (!connectedMemoryTool.BadBlockTablePrimaryOK ||
                                    !connectedMemoryTool.CalibrationBlockPrimaryOK ||
                                    !connectedMemoryTool.ProgramBlockPrimaryOK ||
                                    !connectedMemoryTool.DeviceInformationBlockPrimaryOK)
                                {
                                    showMessageBox(languageResource.str_SelfDaignosticFailureMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_SelfDaignosticFailureMessage2, messageBoxIcons.Warning);
                                }
                            }

                            if (unknownDevice == false)
                            {
                                // Success path: refresh the form again after the warnings and
                                // re-enable both control groups.
                                retVal = true;
                                update();
                                enableCommunicationControls();
                                enableControls();
                            }
                            else
                            {
                                resetMainProgressBar();
                                enableCommunicationControls();
                            }

                            // Clears the live reading boxes so no values from an earlier gauge
                            // remain on screen.
                            setPressureRawTextBoxText("");
                            setTemperatureRawTextBoxText("");
                            setPressureRealTextBoxText("");
                            setTemperatureRealTextBoxText("");
                            setElapsedTimeTextBoxText("");
                            // Resets the raw reading boxes to the form's simple-mode color.
                            pressureRawTextBox.BackColor = mainFormInstance.SimpleModeColor2;
                            temperatureRawTextBox.BackColor = mainFormInstance.SimpleModeColor2;
                        }
                        else
                        {
                            // Connect failed after identification: every readout shows the error
                            // text so no stale values remain.
                            setSerialNumberLabelText(languageResource.str_Error);
                            setFWDateLabelText(languageResource.str_Error);
                            setPressureRawTextBoxText(languageResource.str_Error);
                            setTemperatureRawTextBoxText(languageResource.str_Error);
                            setPressureRealTextBoxText(languageResource.str_Error);
                            setTemperatureRealTextBoxText(languageResource.str_Error);
                            setElapsedTimeTextBoxText(languageResource.str_Error);

                            enableControls();
                            // Shows the failure reason recorded by the tool in the status area.
                            setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
                        }
                    }
                }
                else
                {
                    // Identification failed; same error display as a failed connect, using the
                    // generic tool's failure message.
                    setSerialNumberLabelText(languageResource.str_Error);
                    setFWDateLabelText(languageResource.str_Error);
                    setPressureRawTextBoxText(languageResource.str_Error);
                    setTemperatureRawTextBoxText(languageResource.str_Error);
                    setPressureRealTextBoxText(languageResource.str_Error);
                    setTemperatureRealTextBoxText(languageResource.str_Error);
                    setElapsedTimeTextBoxText(languageResource.str_Error);

                    enableControls();
                    setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
                }

                // Runs on every path that got past the format prompt, so the communication
                // controls are usable again whatever the outcome.
                enableCommunicationControls();
                progressBar.Visible = false;
            }

            return retVal;
        }
        #endregion
        #endregion

        #endregion
    }
}
