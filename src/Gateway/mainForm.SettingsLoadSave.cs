/*
 * Loads and stores the main form's persisted options and runs helper tools outside the process.
 * getSettings copies Properties.Settings.Default into form fields and controls, clamping bad
 * positions and values and forcing defaults where a feature flag is off. saveSettings copies those
 * fields back and finally calls Save. getAllSettings reloads this form first, then every child
 * form that exists. executeDeviceDriverSetup runs a driver chooser from the application's driver
 * folder through executePromptCommand, which also serves pathSearch, a parser for a directory
 * listing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;

namespace Gateway
{
	public partial class mainForm : Form
	{
		#region Driver Installation
		/// <summary>
		/// This function attempts to automatically install the device drivers, unaided by the Windows Device Manager
		/// @return true if the driver installation was successfully completed; false otherwise
		/// </summary>
		private bool executeDeviceDriverSetup()
		{
			// The wait cursor stays up until the end, and no branch returns early, so the reset to
			// Default always runs.
			this.Cursor =Cursors.WaitCursor;
			 
			bool returnValue;
			// Starts as success; each failure branch below sets it to false before showing its
			// message.
			returnValue=true;

			string pathExecutable;
			string command="\"System Type\"";
			string commandToRun="/c systeminfo | findstr /C:"+command;
			string stdout=null;
			pathExecutable="dp-chooser.exe";
			if (pathExecutable !=null) 
			{
				string searchPath=AppDomain.CurrentDomain.BaseDirectory+generalResource.USB_Driver_Folder_Name;
				if (System.IO.Directory.Exists(searchPath))
				{
					if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory+generalResource.USB_Driver_Folder_Name + @"\"+pathExecutable))
					{
						// Convert.ToChar(34) is a double quote, so the full path is quoted and a
						// folder with spaces stays one argument to cmd /c.
						commandToRun="/c "+Convert.ToChar(34)+searchPath+@"\"+pathExecutable+Convert.ToChar(34);
						// executePromptCommand reports failure on an exception or on any text
						// written to standard error; the captured output itself is not inspected
						// here.
						if (!executePromptCommand(commandToRun, out stdout)) 
						{
							returnValue=false;
							// Convert.ToChar(13) is a carriage return; two of them put a blank
							// line between the parts of the message.
							showMessageBox(languageResource.str_Executing +" " + pathExecutable+ languageResource.str_Failed +Convert.ToChar(13)+Convert.ToChar(13)+ languageResource.str_AbortingDeviceDriverInstallationWizard, messageBoxIcons.Error);
						}
					}
					else
					{
						returnValue=false;
						// The message repeats the full expected path of the executable so the user
						// can see where it was looked for.
						showMessageBox(languageResource.str_CannotLocate +" " + pathExecutable+ "."+Convert.ToChar(13)+Convert.ToChar(13)+
							AppDomain.CurrentDomain.BaseDirectory+generalResource.USB_Driver_Folder_Name + @"\"+pathExecutable+Convert.ToChar(13)+Convert.ToChar(13)+
						languageResource.str_AbortingDeviceDriverInstallationWizard, messageBoxIcons.Error);
					}
				}
				else
				{
					returnValue=false;
					showMessageBox(languageResource.str_CannotLocateApplicationDir+Convert.ToChar(13)+Convert.ToChar(13)+
					searchPath+Convert.ToChar(13)+Convert.ToChar(13)+
					languageResource.str_AbortingDeviceDriverInstallationWizard, messageBoxIcons.Error);
				}
			}
			else
			{
				showMessageBox(languageResource.str_CannotDetermineOperatingSystemType+Convert.ToChar(13)+Convert.ToChar(13)+
					languageResource.str_AbortingDeviceDriverInstallationWizard, messageBoxIcons.Error);
			}

			this.Cursor =Cursors.Default;
			return returnValue;
		}
		/// <summary>
		/// This function runs a prompt-line function as an 'out of process' local action
		/// @param command the prompt line action to perform
		/// @param stdout receives the standard output of the command
		/// @return true if the command produced no error output; false otherwise
		/// </summary>
		private bool executePromptCommand(string command, out string stdout)
		{
			try 
			{
				// CMD.exe is given the whole argument string, so callers must include the /c
				// switch, which makes the shell run the command and exit.
				System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("CMD.exe", command);
				psi.RedirectStandardError = true;
				psi.RedirectStandardOutput = true;
				psi.CreateNoWindow = true;
				// Redirecting the output streams requires UseShellExecute to be false;
				// CreateNoWindow keeps a console from flashing up.
				psi.UseShellExecute = false;
				System.Diagnostics.Process listFiles;
				listFiles = System.Diagnostics.Process.Start(psi);
				// Waits at most 20 seconds, but the result is ignored, so a timeout alone is not
				// treated as failure; ReadToEnd then blocks until the stream closes.
				listFiles.WaitForExit(20000);
				stdout = listFiles.StandardOutput.ReadToEnd();
				string stderr = listFiles.StandardError.ReadToEnd();
				// Any text on standard error, even a warning, counts as failure; the exit code is
				// never checked, and stdout is still returned to the caller.
				if (stderr!="")
				{
					return false;
				}
				return true;
			}
			catch
			{
				// An out parameter must be assigned on every path, so a failed start leaves the
				// caller with null.
				stdout=null;
				return false;
			}
		}
		/// <summary>
		/// This function searches the specified directory from the command prompt to determine if the
		/// file is present in the directory
		/// @param command the command line instruction to execute
		/// @return the path the user has installed the application to
		/// </summary>
		private string pathSearch(string command)
		{
			string stdout=null;
			if (executePromptCommand(command, out stdout)) 
			{
				try 
				{
					// Expects the output of a dir listing. For example, with "...\r\n Directory of
					// C:\Foo\r\n\r\n..." this step keeps the text from "Directory of " onward,
					// dropping the final character.
					int indexOfString=stdout.IndexOf("Directory of ");
					stdout=stdout.Substring(indexOfString, stdout.Length - indexOfString - 1);
					indexOfString = stdout.IndexOf(':');
					// The first ':' belongs to the drive; starting one character before it keeps
					// the drive letter, giving "C:\Foo\r\n...".
					stdout = stdout.Substring(indexOfString-1, stdout.Length - indexOfString - 1);
					indexOfString= stdout.IndexOf('\r');
					// Cutting at the first carriage return leaves "C:\Foo".
					stdout=stdout.Substring(0, indexOfString);
					return stdout;
				}
				catch 
				{
					// If "Directory of " or '\r' is missing, IndexOf yields -1 and Substring
					// throws, so a missing match gives null rather than a wrong path.
					return null;
				}
			} 
			else return null;
		}

		#endregion
		
		#region Device Manager

		/// <summary>
		/// This function opens the Windows Device Manager tool
		/// </summary>
		private void openDeviceManager()
		{
			try 
			{
				// Process.Start with a file name opens it through its associated shell handler,
				// which launches the Device Manager console.
				Process p = System.Diagnostics.Process.Start("devmgmt.msc");
			}
			catch 
			{
				// Any failure to start the console is reported to the user instead of being
				// thrown.
				showMessageBox(languageResource.str_DeviceManagerErrorMessage, messageBoxIcons.Error);
			}
		}
		#endregion

		#region Settings        
        /// <summary>
        /// This function gets the settings for the mainForm
        /// </summary>
        /// 
        private void getSettings()
        {
            // A saved position more than 100 pixels left of or above the origin, or at or beyond
            // the virtual screen's width or height, is rejected. For example, Left 2000 on a
            // virtual screen 1920 wide resets to 0,0.
            if (Properties.Settings.Default.settings_mainFormLeft < -100 || Properties.Settings.Default.settings_mainFormTop < -100 || Properties.Settings.Default.settings_mainFormLeft >= SystemInformation.VirtualScreen.Width || Properties.Settings.Default.settings_mainFormTop >= SystemInformation.VirtualScreen.Height)
            {
                Left = 0;
                Top = 0;
            }
            else
            {
                Left = Properties.Settings.Default.settings_mainFormLeft;
                Top = Properties.Settings.Default.settings_mainFormTop;
            }
			// The form always opens maximized, so the stored Left/Top only matter once the window
			// is restored.
			WindowState=FormWindowState.Maximized;
			
			// The feature flags are read first because later steps use enableCoefficientOrder,
			// enableThreshold, enableMainDataSmoothing and enableEncodeDataFile to decide whether
			// saved values are honoured.
			enableRawData=             Properties.Settings.Default.settings_enableRawData;
			enableWriteDeviceInfomration=Properties.Settings.Default.settings_enableWriteDeviceInformation;
			enableWriteProgramInformation=Properties.Settings.Default.settings_enableWriteProgramInformation;
			enableWriteCalibrations=Properties.Settings.Default.settings_enableWriteCalibrations;
			enableDeleteJobs=          Properties.Settings.Default.settings_enableDeleteJobs;
			enableThreshold=           Properties.Settings.Default.settings_enableThreshold;
			enableMainTimeFilter=       Properties.Settings.Default.settings_enableMainTimeFilter;
			enableMemoryMainMode=       Properties.Settings.Default.settings_enableMainMemoryMode;
			enableMainSROMode=          Properties.Settings.Default.settings_enableMainSROMode;
			enableCoefficientOrder=     Properties.Settings.Default.settings_enableCoefficientOrder;
			enableMainDataSmoothing=    Properties.Settings.Default.settings_enableMainDataSmoothing;
			enableDiagnosticsTests=     Properties.Settings.Default.settings_enableDiagnosticsTests;
			enableMemoryDebug=          Properties.Settings.Default.settings_enableMemoryDebug;
			enableDeviceDriverInstallation=Properties.Settings.Default.settings_enableDeviceDriverInstallation;
			enableFormatFunction=Properties.Settings.Default.settings_enableFormatFunction;
			enableEncodeDataFile=Properties.Settings.Default.settings_enableEncodeDataFile;

			setUserLevelSettings(Properties.Settings.Default.settings_userLevelSelectIndex);

			// The NumericUpDown Value setter throws when the saved port lies outside
			// Minimum..Maximum; either case, too low or too high, falls back to Maximum.
			try 
			{comPortEdit.Value =   Properties.Settings.Default.settings_mainComPortValue;}
			catch (ArgumentOutOfRangeException)
			{ comPortEdit.Value = comPortEdit.Maximum;}

			// Reads the control rather than the setting, so the global port number is the value
			// after any fallback.
			globalComPortNumber=Convert.ToInt16(comPortEdit.Value);
			// The two radio flags are kept as an exclusive pair and are set before
			// comPortDetectCheck runs.
			if (Properties.Settings.Default.settings_mainComPortDetection)
			{
				setAutoComPortRadioButtonCheckedState(true);
				autoComPortRadioButtonSelected=true;
				manualComPortRadioButtonSelected=false;
			}
			else 
			{
				setManualComPortRadioButtonCheckedState(true);
				autoComPortRadioButtonSelected=false;
				manualComPortRadioButtonSelected=true;
			}
			comPortDetectCheck();

			if (enableCoefficientOrder)
			{
				globalPressureNP= Properties.Settings.Default.settings_pressureNP;
				globalPressureNT= Properties.Settings.Default.settings_pressureNT;
				globalTemperatureNP= Properties.Settings.Default.settings_temperatureNP;
				globalTemperatureNT= Properties.Settings.Default.settings_temperatureNT;
			}
			else
			{
				// With coefficient ordering disabled, the saved orders are ignored and all four
				// are fixed at 4.
				globalPressureNP=4;
				globalPressureNT=4;
				globalTemperatureNP=4;
				globalTemperatureNT=4;
			}
			// The backups hold the orders as loaded, whether they came from settings or from the
			// fixed defaults.
			globalPressureNP_backup=globalPressureNP;
			globalPressureNT_backup=globalPressureNT;
			globalTemperatureNP_backup=globalTemperatureNP;
			globalTemperatureNT_backup=globalTemperatureNT;
			
			// Value 0 means the calibration file is on the gauge and 1 means it is not; any other
			// stored value is treated like 0.
			switch (Properties.Settings.Default.settings_calibrationsFormFileLocation)
			{
				case 0:
					calibrationFileOnGauge=true;
					break;
				case 1:
					calibrationFileOnGauge=false;
					break;
				default:
					calibrationFileOnGauge=true;
					break;
			}

			AlgorithmSelectionIndex=Properties.Settings.Default.settings_calibrationsFormAlgorithmSelect;
            // Assemble calibration expiration days
            CalibrationExpirationDays = Properties.Settings.Default.settings_calibrationExpirationDays;
			applyTimeCorrection=Properties.Settings.Default.settings_calibrationsFormApplyTimeCorrection; 
			
			// When the threshold feature is off, automatic threshold is forced on, whatever was
			// saved.
			if (enableThreshold)
			{
				autoThreshold=Properties.Settings.Default.settings_autoThreshold;
			}
			else autoThreshold=true;
			
			fileFormatSelectionIndex=Properties.Settings.Default.settings_fileFormatIndex;
			timeFormatSelectionIndex=Properties.Settings.Default.settings_timeFormatIndex;
			timeFilterSelectionIndex=Properties.Settings.Default.settings_timeFilterIndex;
			decimalPlaces=Properties.Settings.Default.settings_decimalPlaces;
			
			// Index 0 of the time filter selection means no filter; any other index turns the
			// filter on.
			if (timeFilterSelectionIndex==0) 
			{enableTimeFilter=false;}
			else enableTimeFilter=true;
			
			// A negative tolerance is clamped to 0, and a filter interval of 0 or less becomes 1
			// second; a stored 0, for example, loads as 1.
			if (Properties.Settings.Default.settings_timeFilterToleranceSeconds>=0)
			{timeFilterToleranceSecondsValue=Properties.Settings.Default.settings_timeFilterToleranceSeconds;}
			else timeFilterToleranceSecondsValue=0;

			if (Properties.Settings.Default.settings_timeFilterSeconds>0) 
			{timeFilterSecondsValue=Properties.Settings.Default.settings_timeFilterSeconds;}
			else timeFilterSecondsValue=1;		

			// Smoothing and encoding follow their saved values only when the matching feature is
			// on; otherwise they load as false.
			if (enableMainDataSmoothing) 
			{enableDataSmoothing=Properties.Settings.Default.settings_dataSmoothing;}
			else enableDataSmoothing=false;

			if (enableEncodeDataFile)
			{encodeDataFile=Properties.Settings.Default.settings_encodeDataFile;}
			else encodeDataFile=false;
						
			enableDataSamplingSound=Properties.Settings.Default.settings_enableDataSamplingSound;
			timeUnitsSelectionIdex=Properties.Settings.Default.settings_timeUnitsIndex;
			pressureUnitsSelectionIndex=Properties.Settings.Default.settings_pressureUnitsIndex;
			temperatureUnitsSelectionIndex=Properties.Settings.Default.settings_temperatureUnitsIndex;

			// An infinite or NaN atmospheric value is replaced by 0; every finite value, negatives
			// included, passes through.
			if ((Double.IsInfinity(Properties.Settings.Default.settings_atmosphereValue)) || (Double.IsNaN(Properties.Settings.Default.settings_atmosphereValue)))
			{
				atmosphericValue=0;
			}
			else atmosphericValue=Properties.Settings.Default.settings_atmosphereValue;

			// Runs after the unit indices and the atmospheric value are loaded.
			updateMeasurmentUnits();
				
            // Quick connect always starts off at load, even though saveSettings stores its current
            // state.
            enableQuickConnect = false;	        	
			setEnableSoundCheckBoxCheckedState(Properties.Settings.Default.settings_enableDataSamplingSound);
			setSaveSamplesCheckBoxCheckedState(Properties.Settings.Default.settings_saveSamples);
			
			// Only super users get their saved values for these three options; everyone else gets
			// fixed values: job memory location hidden, tool history writing on, device
			// verification on.
			if (superUser)
			{
				showJobMemoryLocation=Properties.Settings.Default.settings_showJobLocation;
				enableWriteToolHistory=Properties.Settings.Default.settings_enableWriteToolHistory;
				enableDeviceVerification=Properties.Settings.Default.settings_enableDeviceVerification;
			}
			else
			{
				showJobMemoryLocation=false;
				enableWriteToolHistory=true;
				enableDeviceVerification=true;
			}
			
			themeSelectionIndex=Properties.Settings.Default.settings_themeSelectIndex;
			enableBoldFont=Properties.Settings.Default.settings_enableBoldFont;
			useCustomLogo=Properties.Settings.Default.settings_useCustomLogo;
			customLogoPath=Properties.Settings.Default.settings_customLogoPath;
			displaySecondaryProgressBar=Properties.Settings.Default.settings_displaySecondaryProgressBar;
			useExpandedToolBar=Properties.Settings.Default.settings_expandToolbar;

			toolbarStyleIndex=Properties.Settings.Default.settings_toolbarStyelIndex;

			chartHistoryWindow=Properties.Settings.Default.settings_graphHistoryValue;


            PressureFullScalePercent = Properties.Settings.Default.settings_pressureFullScalePercentage;
            TemperatureFullScalePercent = Properties.Settings.Default.settings_temperatureFullScalePercentage;
			PressureToleranceFactor=Properties.Settings.Default.settings_pressureErrorTollerance;
			TemperatureToleranceFactor = Properties.Settings.Default.settings_temperatureErrorTollerance;

			// Comes from the same saved flag that set the save-samples checkbox above, so the
			// field and the checkbox start in agreement.
			writeDataSampleToFile=Properties.Settings.Default.settings_saveSamples;
        }
        
        /// <summary>
        /// This function writes the setting for the mainForm
        /// </summary>
        /// 
        private void saveSettings()
        {
                // The whole save runs inside a try with an empty catch, so an exception at any
                // step skips the rest, including Save(), and nothing is reported.
                try
                {
                    // Save the location of the form.  Handle cases where the user has saved the locatation off of the visible screen...
                    if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Minimized)
                    {
                        // Restoring the normal state first means Left and Top describe the normal
                        // window bounds rather than the maximized or minimized placement.
                        WindowState = FormWindowState.Normal;
                    }
                    // Uses the same bounds test as getSettings, so any position stored here is
                    // accepted on the next load.
                    if ((Left < -100)            ||
                       (Top < -100)             ||
                       (Left >= SystemInformation.VirtualScreen.Width) ||
                       (Top >= SystemInformation.VirtualScreen.Height))
                    {
                        Gateway.Properties.Settings.Default.settings_mainFormLeft = 0;
                        Gateway.Properties.Settings.Default.settings_mainFormTop = 0;
                    }
                    else
                    {
                        Gateway.Properties.Settings.Default.settings_mainFormLeft = Left;
                        Gateway.Properties.Settings.Default.settings_mainFormTop = Top;
                    }
					Gateway.Properties.Settings.Default.settings_mainComPortValue= Convert.ToInt16(comPortEdit.Value);
                    
					// Coefficient orders are written only when the connected tool's
					// CoefficientLock is false and ordering is enabled; otherwise the values
					// already stored stay unchanged.
					if (!connectedMemoryTool.CoefficientLock)
					{
						if (enableCoefficientOrder)
						{
							Gateway.Properties.Settings.Default.settings_pressureNP=globalPressureNP;
							Gateway.Properties.Settings.Default.settings_pressureNT=globalPressureNT;
							Gateway.Properties.Settings.Default.settings_temperatureNP=globalTemperatureNP;
							Gateway.Properties.Settings.Default.settings_temperatureNT=globalTemperatureNT;
						}
					}

                    Gateway.Properties.Settings.Default.settings_mainComPortValue = Convert.ToInt16(comPortEdit.Value);
                    // Stores the auto-detect radio button's checked state; on load, true selects
                    // automatic detection and false selects manual.
                    Gateway.Properties.Settings.Default.settings_mainComPortDetection = getAutoComPortRadioButtonCheckedState();

					Gateway.Properties.Settings.Default.settings_calibrationExpirationDays = CalibrationExpirationDays;

                    Gateway.Properties.Settings.Default.settings_quickConnectEnable = enableQuickConnect;
                    Gateway.Properties.Settings.Default.settings_enableDataSamplingSound = getEnableSoundCheckBoxCheckedState();

                    Gateway.Properties.Settings.Default.settings_saveSamples = getSaveSamplesCheckBoxCheckedState();

					// Written only while the feature is on, so a stored preference survives while
					// getSettings forces it to false for a disabled feature.
					if (enableMainDataSmoothing){Gateway.Properties.Settings.Default.settings_dataSmoothing=enableDataSmoothing;}
					if (enableEncodeDataFile){Gateway.Properties.Settings.Default.settings_encodeDataFile=encodeDataFile;}

					Gateway.Properties.Settings.Default.settings_enableRawData=enableRawData;
					Gateway.Properties.Settings.Default.settings_enableWriteDeviceInformation=enableWriteDeviceInfomration;
					Gateway.Properties.Settings.Default.settings_enableWriteProgramInformation=enableWriteProgramInformation;
					Gateway.Properties.Settings.Default.settings_enableWriteCalibrations=enableWriteCalibrations;
					Gateway.Properties.Settings.Default.settings_enableDeleteJobs=enableDeleteJobs;
					Gateway.Properties.Settings.Default.settings_enableThreshold=enableThreshold;
					Gateway.Properties.Settings.Default.settings_enableMainTimeFilter=enableMainTimeFilter;
					Gateway.Properties.Settings.Default.settings_enableMainMemoryMode=enableMemoryMainMode;
					Gateway.Properties.Settings.Default.settings_enableMainSROMode=enableMainSROMode;
					Gateway.Properties.Settings.Default.settings_enableCoefficientOrder=enableCoefficientOrder;
					Gateway.Properties.Settings.Default.settings_enableMainDataSmoothing=enableMainDataSmoothing;
					Gateway.Properties.Settings.Default.settings_enableDiagnosticsTests=enableDiagnosticsTests;
					Gateway.Properties.Settings.Default.settings_enableMemoryDebug=enableMemoryDebug;
					Gateway.Properties.Settings.Default.settings_enableDeviceDriverInstallation=enableDeviceDriverInstallation;
					Gateway.Properties.Settings.Default.settings_enableFormatFunction=enableFormatFunction;
					Gateway.Properties.Settings.Default.settings_enableEncodeDataFile=enableEncodeDataFile;
					Gateway.Properties.Settings.Default.ssapyB=Properties.Settings.Default.ssapyB;
					// Nothing above is persisted until this call writes the user settings.
					Gateway.Properties.Settings.Default.Save();
					
            }
                catch
            {
            }
        }
        /// <summary>
        /// Reloads the main form's settings first, then calls getSettings on each child form that
        /// has been created; a null check skips any that have not.
        /// </summary>
        public void getAllSettings()
        {
            getSettings();
            if (myAboutForm != null)
            {
                myAboutForm.getSettings();
            }
            if (myDeviceInfoForm != null)
            {
                myDeviceInfoForm.getSettings();
            }
            if (myDebugForm != null)
            {
                myDebugForm.getSettings();
            }
            if (myCalibrationsForm != null)
            {
                myCalibrationsForm.getSettings();
            }
            if (mySettingsForm != null)
            {
                mySettingsForm.getSettings();
            }
            if (mySamplingForm != null)
            {
                mySamplingForm.getSettings();
            }
            if (myProgramForm != null)
            {
                myProgramForm.getSettings();
            }
            if (myDownloadForm != null)
            {
                myDownloadForm.getSettings();
            }
            if (myCommunicationWindowForm != null)
            {
                myCommunicationWindowForm.getSettings();
            }
            if (myDiagnosticsForm != null)
            {
                myDiagnosticsForm.getSettings();
            }
            if (myToolHistoryForm != null)
            {
                myToolHistoryForm.getSettings();
            }
            if (mySamplingGraphForm != null)
            {
                mySamplingGraphForm.getSettings();
            }
            if (myJobGraphForm != null)
            {
                myJobGraphForm.getSettings();
            }
            if (myMemorySnapshotForm != null)
            {
                myMemorySnapshotForm.getSettings();
            }
            if (myUnitConverterForm != null)
            {
                myUnitConverterForm.getSettings();
            }
            if (mybatteryCalculatorForm != null)
            {
                mybatteryCalculatorForm.getSettings();
            }
        }

    #endregion	
	}
}
