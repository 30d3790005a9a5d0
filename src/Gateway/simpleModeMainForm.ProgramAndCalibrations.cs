/*
 * The code turns the program-steps grid into checked sample rates, durations and sample counts,
 * and from them builds a device program that it writes to the connected tool. It also reads
 * calibrations off the tool into .dat or coefficient files, writes calibrations loaded from files
 * back to the tool, and downloads one job into a data file. checkProgram checks each grid row
 * through checkProgramGridInput and then refreshes the summary labels with
 * calculateProgramSummary. saveProgram builds a deviceSettings by calling gatherProgramSteps and
 * then gatherProgramDetails, and the second call depends on the steps the first one set. Each
 * method that talks to the device starts with validateDevice, shows progressBar while data moves,
 * and reports link failures through setCommunicationErrorStatus; every accepted save dialog also
 * records its folder in settings_currentDirectory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.IO.Ports;

namespace Gateway
{
	public partial class simpleModeMainForm : Form
	{
		/// <summary>
		/// Sets the tool's time setting first, but only on tools with variable sampling: 0 when
		/// fast sampling is checked, 1 otherwise. It then corrects every row and rebuilds the
		/// summary last, so the totals add up the values already written back.
		/// </summary>
		private void checkProgram()
		{
			if (connectedMemoryTool.VariableSamplingFlag)
			{
				if (getFastSamplingModeCheckBoxCheckedState())
				{ connectedMemoryTool.setTimeSetting(0); }
				else
				{ connectedMemoryTool.setTimeSetting(1); }
			}
			// Rows are checked in grid order, and each row's duration limit uses the other rows'
			// current hours. So a later row is checked against earlier rows that have already been
			// corrected.
			for(int i = 0; i < programStepsDataGrid.RowCount; i++)
			{
				checkProgramGridInput(i);
			}
			calculateProgramSummary();
		}

		/// <summary>
		/// Column 1 holds the sample rate in seconds per sample, column 2 the duration in hours and
		/// column 3 the derived sample count. When either input is invalid, that input and the
		/// count are cleared and the row is left otherwise untouched.
		/// </summary>
		private void checkProgramGridInput(int rowIndex)
		{
			double intervalDurationHours;
			double sampleRate;
			//area to check sample rate
			try
			{
				System.Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[1].Value);
				if (programStepsDataGrid.Rows[rowIndex].Cells[1].Value == null)
				{
					programStepsDataGrid.Rows[rowIndex].Cells[1].Value = "";
					programStepsDataGrid.Rows[rowIndex].Cells[3].Value = "";
					return;
				}
			}
			catch
			{
				programStepsDataGrid.Rows[rowIndex].Cells[1].Value = "";
				programStepsDataGrid.Rows[rowIndex].Cells[3].Value = "";
				return;
			}
			//area to check interval duration
			try //try to parse the value in the hours column
			{
				// Same test for the hours column: text that will not parse or a null cell clears
				// hours and count and stops the check.
				System.Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[2].Value);
				if (programStepsDataGrid.Rows[rowIndex].Cells[2].Value == null)
				{
					programStepsDataGrid.Rows[rowIndex].Cells[2].Value = "";
					programStepsDataGrid.Rows[rowIndex].Cells[3].Value = "";
					return;
				}
			}
			catch //if parsing fails set the text in the other two columnns = "" and return
			{
				programStepsDataGrid.Rows[rowIndex].Cells[2].Value = "";
				programStepsDataGrid.Rows[rowIndex].Cells[3].Value = "";
				return;
			}
			//set the sample rate and interval duration
			sampleRate = System.Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[1].Value);
			// Negative inputs are clamped to 0 before the tool's limits are applied.
			if (sampleRate < 0) //if statement to account for negative sample rate values
				{ sampleRate = 0;}
			intervalDurationHours = System.Convert.ToDouble(programStepsDataGrid.Rows[rowIndex].Cells[2].Value);
			if (intervalDurationHours < 0) //if statement to account for negative hour values
				{ intervalDurationHours = 0;}
			// The tool may replace the rate with one it accepts, and that adjusted value is what
			// gets written back into column 1.
			sampleRate = connectedMemoryTool.checkAcceptableSampleRate_Program(sampleRate);
			double totalUsedHours = 0;
			// Adds up the hours of every other row that has both a rate and hours. A row whose
			// hours will not parse adds nothing and raises no error.
			for (int i = 0; i<programStepsDataGrid.RowCount; i++)
			{
				if (i != rowIndex)
				{
					if (programStepsDataGrid.Rows[i].Cells[1].Value != null &&
						programStepsDataGrid.Rows[i].Cells[2].Value != null)
					{
						try
						{
							totalUsedHours += System.Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[2].Value);
						}
						catch
						{ }
					}
				}
			}
			// Adds a fixed 30 seconds, in hours (30/3600 ≈ 0.00833 h), to the hours already used
			// before asking the tool how much of this row's duration fits.
			totalUsedHours += 30d / 3600d;
			intervalDurationHours = connectedMemoryTool.checkAcceptableIntervalDuration(0, intervalDurationHours, totalUsedHours);
			// Truncates rather than rounds to two decimals: 1.239 h becomes 123.9, then 123, then
			// 1.23 h.
			intervalDurationHours = Math.Truncate(intervalDurationHours * 100) / 100;
			programStepsDataGrid.Rows[rowIndex].Cells[1].Value = sampleRate.ToString();
			programStepsDataGrid.Rows[rowIndex].Cells[2].Value = intervalDurationHours;
			// Samples are hours divided by the rate in hours (seconds/3600), then truncated. For
			// example, 2 h at 10 s gives 2 / (10/3600) = 720 samples, and 1.23 h at 7 s gives
			// 632.57, which becomes 632.
			double samplesInIntervalDouble = intervalDurationHours / (sampleRate / 3600);
			samplesInIntervalDouble = Math.Truncate(samplesInIntervalDouble);
			programStepsDataGrid.Rows[rowIndex].Cells[3].Value = samplesInIntervalDouble.ToString();
		}

		/// <summary>
		/// Adds up hours and sample counts only for rows with non-null rate and hours. Hours are
		/// added before the count is converted, so a row whose count will not convert still adds
		/// its hours.
		/// </summary>
		private void calculateProgramSummary()
		{
			double numSamples = 0;
			double numIntervalDurationHours = 0;
			double sampleRemain = 0;
			for (int i = 0; i < programStepsDataGrid.RowCount; i++)
			{
				if (programStepsDataGrid.Rows[i].Cells[1].Value != null &&
						programStepsDataGrid.Rows[i].Cells[2].Value != null)
				{
					try
					{
						numIntervalDurationHours += System.Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[2].Value);
						numSamples += System.Convert.ToUInt64(Math.Truncate(System.Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[3].Value)));
					}
					catch
					{
						//nothing;
					}
				}
			}
			// Remaining capacity is the tool's sample capacity minus the samples used, floored at
			// 0 so that an overfull program shows zero and never a negative number.
			sampleRemain = connectedMemoryTool.getSampleCapacity(false) - numSamples;
			if (sampleRemain < 0)
			{
				sampleRemain = 0;
			}
			// Each label uses the singular word only when the value is exactly 1. The duration is
			// shown rounded to three decimals, though each row was already truncated to two.
			if (numIntervalDurationHours == 1)
			{ intervalDurationLbl.Text = Math.Round(numIntervalDurationHours, 3) + " " + languageResource.str_Hour; }
			else
			{ intervalDurationLbl.Text = Math.Round(numIntervalDurationHours, 3) + " " + languageResource.str_Hours; }
			if (numSamples == 1)
			{ samplesLbl.Text = numSamples + " " + languageResource.str_Sample; }
			else
			{ samplesLbl.Text = numSamples + " " + languageResource.str_Samples; }
			if (sampleRemain == 1)
			{ samplesRemainingLbl.Text = sampleRemain + " " + languageResource.str_SampleRemaining; }
			else
			{ samplesRemainingLbl.Text = sampleRemain + " " + languageResource.str_SamplesRemaining; }
		}

		/// <summary>
		/// Reads the calibrations off the device and saves them to disk. The user picks the target
		/// file before the device is read, so cancelling a dialog skips the device read altogether.
		/// </summary>
		public void getCalibrations()
		{
			bool deviceFound = false;
			string communicationFailureMessage;
			bool stopCalibration = false;
			// A false return means the link failed, and the message comes back through the out
			// parameter. A true return with no device found falls through and does nothing.
			if (validateDevice(ref deviceFound, true, out communicationFailureMessage))
			{
				if (deviceFound)
				{
					// The .dat check runs first, so a tool that reports both formats takes the
					// .dat path.
					if (connectedMemoryTool.DatFileCompatible)
					{
						mainFormInstance.saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
						mainFormInstance.saveFileDialog.Title = languageResource.str_SaveCalibrations;
						mainFormInstance.saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber;
						mainFormInstance.saveFileDialog.Filter = languageResource.str_DatFile + " (*.dat)|*.dat";
						mainFormInstance.saveFileDialog.DefaultExt = "dat";
						mainFormInstance.saveFileDialog.OverwritePrompt = true;
						if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							try
							{
								// The chosen folder is remembered for the next dialog. Failing to
								// save the setting is ignored and does not stop the calibration
								// save.
								Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
								Properties.Settings.Default.Save();
							}
							catch
							{ }

							string strFile = mainFormInstance.saveFileDialog.FileName;
							progressBar.Visible = true;
							// readCalibrationsFile reports whether the read succeeded. The
							// calibration flags then separate blank, invalid and usable data, and
							// only usable data is written to the file.
							stopCalibration = connectedMemoryTool.readCalibrationsFile(globalComPortNumber);
							progressBar.Visible = false;
							if (stopCalibration)
							{
								if (connectedMemoryTool.calibrationInfo.calibrationsBlank)
								{
									showMessageBox(languageResource.str_NoCalFiles, messageBoxIcons.Warning);
								}
								else if (!connectedMemoryTool.calibrationInfo.calibrationsOk)
								{
									showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
								}
								else
								{
									connectedMemoryTool.calibrationInfo.datFile.saveDatFile(strFile);
									showMessageBox(languageResource.str_CalibrationsSavedToFile, messageBoxIcons.Correct);
								}
							}
							else
							{
								setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
							}
						}
					}
					else if (connectedMemoryTool.CoefficientFileCompatible)
					{
						// The coefficient path asks for two files, pressure (.cff) first and then
						// temperature (.cft). The device is read only after both dialogs are
						// accepted.
						string pressureCoefficientsFile = "";
						string temperatureCoefficientsFile = "";
						mainFormInstance.saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
						mainFormInstance.saveFileDialog.Title = languageResource.str_SavePressureCoefficientFile;
						mainFormInstance.saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber;
						mainFormInstance.saveFileDialog.Filter = languageResource.str_PressureCoefficients + " (*.cff)|*.cff|" + languageResource.str_AnyFile + " (*.*)|*.*";
						mainFormInstance.saveFileDialog.DefaultExt = "cff";
						mainFormInstance.saveFileDialog.OverwritePrompt = true;
						if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							try
							{
								Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
								Properties.Settings.Default.Save();
							}
							catch
							{ }
							pressureCoefficientsFile = mainFormInstance.saveFileDialog.FileName;
							mainFormInstance.saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
							mainFormInstance.saveFileDialog.Title = languageResource.str_SaveTemperatureCoefficientFile;
							mainFormInstance.saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber;
							mainFormInstance.saveFileDialog.Filter = languageResource.str_TemperatureCoefficients + " (*.cft)|*.cft|" + languageResource.str_AnyFile + " (*.*)|*.*";
							mainFormInstance.saveFileDialog.DefaultExt = "cft";
							mainFormInstance.saveFileDialog.OverwritePrompt = true;
							if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
							{
								try
								{
									Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
								Properties.Settings.Default.Save();
								}
								catch
								{ }
								temperatureCoefficientsFile = mainFormInstance.saveFileDialog.FileName;
								progressBar.Visible = true;
								stopCalibration = connectedMemoryTool.readCalibrationsFile(globalComPortNumber);
								progressBar.Visible = false;
							}
							if (stopCalibration)
							{
								if (connectedMemoryTool.calibrationInfo.calibrationsBlank)
								{
									showMessageBox(languageResource.str_NoCalFiles, messageBoxIcons.Warning);
								}
								else if (!connectedMemoryTool.calibrationInfo.calibrationsOk)
								{
									showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
								}
								else
								{
									// Both coefficient files are written from the tool's
									// polynomial calibration, and after that the algorithm
									// selection goes back to index 0.
									connectedMemoryTool.calibrationInfo.toolPolyCal.saveCoefficientFile(pressureCoefficientsFile, temperatureCoefficientsFile);
									mainFormInstance.AlgorithmSelectionIndex = 0;
									showMessageBox(languageResource.str_CalibrationsSavedToFile, messageBoxIcons.Correct);
								}
							}
							else
							{
								setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
							}
						}
					}
				}
			}
			else
			{
				setCommunicationErrorStatus(communicationFailureMessage);
			}
		}

		/// <summary>
		/// Loads calibrations from a file the user picks into a temporary object, writes them to
		/// the device, and refreshes the form with update() on success.
		/// </summary>
		public void saveCalibrations()
		{
			bool deviceFound = false;
			string communicationFailureMessage;
			bool stopCalibration = false;
			bool proceedToSave = true;
			calibrationObject tmpCalibrationInfo = new calibrationObject();
			bool validCalibrationSelection = false;
			if (validateDevice(ref deviceFound, true, out communicationFailureMessage))
			{
				if (deviceFound)
				{
					if (connectedMemoryTool.DatFileCompatible)
					{
						// loadDatFile fills tmpCalibrationInfo and stopCalibration through its ref
						// parameters. A false return shows the invalid-calibration warning, and a
						// stop flag ends the action without any message.
						if (mainFormInstance.loadDatFile(connectedMemoryTool.deviceInfo.serialNumber, ref tmpCalibrationInfo, ref stopCalibration))
						{
							if (!stopCalibration)
							{
								// The device serial must contain the file's serial and must not be
								// empty. Because string.Contains("") is true, a file with an empty
								// serial passes against any non-empty device serial. A mismatch
								// asks the user to confirm, and OK continues.
								if (connectedMemoryTool.deviceInfo.serialNumber.Contains(tmpCalibrationInfo.datFile.serialNumber) &&
									connectedMemoryTool.deviceInfo.serialNumber != "")
								{ proceedToSave = true; }
								else
								{
									if (showMessageBox_PromptResponse(languageResource.str_SerialNumNotMatch +
									Convert.ToChar(13) + Convert.ToChar(13) +
									languageResource.str_ProceedToSaveCalibrations, (int)messageBoxType.okCancel))
									{ proceedToSave = true; }
									else
									{ proceedToSave = false; }
								}
								if (proceedToSave)
								{ validCalibrationSelection = true; }
							}
						}
						else
						{
							showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
						}
					}
					else if (connectedMemoryTool.CoefficientFileCompatible)
					{
						// Coefficient files are not checked against the device serial; a
						// successful load that was not stopped is accepted as it is.
						if (mainFormInstance.loadCoefficientFile(ref tmpCalibrationInfo, ref stopCalibration))
						{
							if (!stopCalibration)
							{ validCalibrationSelection = true; }
						}
					}
					// The device is written only when one of the two loading paths accepted a
					// selection. A failed write shows a file-saving error, not the link failure
					// status.
					if (validCalibrationSelection)
					{
						progressBar.Visible = true;
						if (connectedMemoryTool.writeCalibrations(globalComPortNumber, tmpCalibrationInfo))
						{
							update();
						}
						else
						{
							showMessageBox(languageResource.str_Error_Saving_File, messageBoxIcons.Error);
						}
						progressBar.Visible = false;
					}
				}
			}
			else
			{
				setCommunicationErrorStatus(communicationFailureMessage);
			}
		}

		/// <summary>
		/// The program is gathered from the grid before the device is checked, so the grid is read
		/// even when validation fails.
		/// </summary>
		private void saveProgram()
		{
			bool deviceFound = false;
			string communicationFailureMessage;
			deviceSettings ds = new deviceSettings();
			bool stopProgram = false;
			// The order is required: gatherProgramDetails works out cumulativeSamples from the
			// programSteps that gatherProgramSteps has just set.
			gatherProgramSteps(ref ds);
			gatherProgramDetails(ref ds);
			ulong firstProgramSampleCount = ds.cumulativeSamples;
			if (validateDevice(ref deviceFound, true, out communicationFailureMessage))
			{
				if (deviceFound)
				{
					progressBar.Visible = true;
					// writeDeviceSettings can set stopProgram through its ref parameter. The form
					// is refreshed only after a write that succeeded and was not stopped.
					if (connectedMemoryTool.writeDeviceSettings(globalComPortNumber, ds, ref stopProgram))
					{
						if (!(stopProgram))
						{ update(); }
					}
					else
					{
						setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
					}
					progressBar.Visible = false;
				}
			}
			else
			{
				setCommunicationErrorStatus(communicationFailureMessage);
			}
		}

		/// <summary>
		/// Copies the device's current auto-start settings into the new program. The grid rows
		/// become steps placed between the tool's initial default step and its final default step.
		/// </summary>
		private void gatherProgramSteps(ref deviceSettings program)
		{
			List<programStep> programSteps = new List<programStep>();
			programStep step = new programStep();
			program.enableAutoStartMode = connectedMemoryTool.deviceSettings.enableAutoStartMode;
			program.preAutoStatSampleRate = connectedMemoryTool.deviceSettings.preAutoStatSampleRate;
			program.pressureAutoStartThreshold = connectedMemoryTool.deviceSettings.pressureAutoStartThreshold;
			program.temperatureAutoStartThreshold = connectedMemoryTool.deviceSettings.temperatureAutoStartThreshold;
			programSteps.Add(connectedMemoryTool.getInitialDefaultProgramStep());
			int i = 0, schedulerNum = 1;
			for (; i < programStepsDataGrid.RowCount; i++)
			{
				step = new programStep();
				// An exception before the Add drops that row from the program without using a
				// scheduler number, and the loop moves on to the next row.
				try
				{
					// Rows with an empty rate cell are skipped, and each kept rate is checked
					// again against the tool's acceptable rates.
					if (programStepsDataGrid.Rows[i].Cells[1].Value != null && Convert.ToString(programStepsDataGrid.Rows[i].Cells[1].Value) != "")
					{
						step.sampleRate = Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[1].Value);
						//account for any sample rate changes of the device
						step.sampleRate = connectedMemoryTool.checkAcceptableSampleRate_Program(step.sampleRate);
						// The trigger's exit threshold is the row's hours in seconds. Scheduler
						// numbers run 1, 2, 3 over kept rows only, so skipped rows leave no gaps.
						programStep.SchedulerTrigger trigger = new programStep.SchedulerTrigger(0, Convert.ToDouble(programStepsDataGrid.Rows[i].Cells[2].Value) * 3600.0, schedulerNum);
						step.triggerList.Add(trigger);
						// Total samples are the step's seconds divided by the rate, truncated. For
						// example, 1.5 h is 5400 s, which at 10 s per sample gives 540.
						step.totalSamples = Convert.ToUInt64(Math.Truncate(trigger.exitThreshold / step.sampleRate));

						programSteps.Add(step);
						schedulerNum++;
					}
				}
				catch
				{
					//nothing
				}
			}
			// The final default step receives the number of steps gathered so far, which is the
			// initial step plus every kept row.
			programSteps.Add(connectedMemoryTool.getFinalDefaultProgramStep(programSteps.Count));
			program.programSteps = programSteps;
		}

		/// <summary>
		/// Needs programSteps already filled, because cumulativeSamples comes from them. The other
		/// fields are copied from the device's current settings, except the programmed date (now)
		/// and the SRO and fast-sampling states, which come from the form's check boxes.
		/// </summary>
		public void gatherProgramDetails(ref deviceSettings program)
		{
			program.cumulativeSamples = program.getCumulativeSamples();
			program.batterySerialNumber = connectedMemoryTool.deviceSettings.batterySerialNumber;
			program.jobNumber = connectedMemoryTool.deviceSettings.jobNumber;
			program.ticketNumber = connectedMemoryTool.deviceSettings.ticketNumber;
			program.dateProgrammed = DateTime.Now;
			program.projectedStartDate = connectedMemoryTool.deviceSettings.projectedStartDate;
			program.enableSROMode = getSROModeCheckBoxCheckedState();
			program.IsContiguous = connectedMemoryTool.deviceSettings.IsContiguous;
			program.IsRedundant = connectedMemoryTool.deviceSettings.IsRedundant;
			program.enableFastSamplingMode = getFastSamplingModeCheckBoxCheckedState();
		}

		/// <summary>
		/// Turns the form's radio buttons into the index values passed to the dataFileSettings
		/// constructor. Types are .rec 0, .txt 1, .csv 2 and old .rec 3; time modes are elapsed 0,
		/// real 1 and both 2; temperature is C 0, F 1 and K 2. The weight index is always 0.
		/// </summary>
		public void initializeDataFileSettings(ref dataFileSettings dataFileSettings)
		{
			int selIndex_dataFileType = 0;
			int selIndex_timeSelectIndex = 0;
			int selIndex_weightUnitsIndex = 0;
			int selIndex_pressureUnitsIndex = 0;
			int selIndex_temperatureUnitsIndex = 0;
			if (dotRecRadioButton.Checked)
			{ selIndex_dataFileType = 0; }
			else if (dotTxtRadioButton.Checked)
			{ selIndex_dataFileType = 1; }
			else if (dotCsvRadioButton.Checked)
			{ selIndex_dataFileType = 2; }
			else if (dotRecOldRadioButton.Checked)
			{ selIndex_dataFileType = 3; }
			else
			{ selIndex_dataFileType = 0; }
			if (elapsedTimeRadioButton.Checked)
			{ selIndex_timeSelectIndex = 0; }
			else if (realTimeRadioButton.Checked)
			{ selIndex_timeSelectIndex = 1; }
			else if (realAndElapsedTimeRadioButton.Checked)
			{ selIndex_timeSelectIndex = 2; }
			else
			{ selIndex_timeSelectIndex = 0; }
			// Pressure indexes pair the units psi, kPa, bar, MPa and kg/cm2 as 2k for absolute and
			// 2k+1 for gauge, so gauge bar is 5. With neither absolute nor gauge checked, the
			// index stays 0.
			if (absolutePressureRadioButton.Checked)
			{
				if (psiRadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 0; }
				else if (kPaRadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 2; }
				else if (barRadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 4; }
				else if (MPaRadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 6; }
				else if (kgcm2RadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 8; }
				else
				{ selIndex_pressureUnitsIndex = 0; }
			}
			else if (gaugePressureRadioButton.Checked)
			{
				if (psiRadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 1; }
				else if (kPaRadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 3; }
				else if (barRadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 5; }
				else if (MPaRadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 7; }
				else if (kgcm2RadioButton.Checked)
				{ selIndex_pressureUnitsIndex = 9; }
				else
				{ Properties.Settings.Default.settings_pressureUnitsIndex = 1; }
			}
			if (celsiusRadioButton.Checked)
			{ selIndex_temperatureUnitsIndex = 0; }
			else if (fahrenheitRadioButton.Checked)
			{ selIndex_temperatureUnitsIndex = 1; }
			else if (kelvinRadioButton.Checked)
			{ selIndex_temperatureUnitsIndex = 2; }
			else
			{ selIndex_temperatureUnitsIndex = 0; }
			dataFileSettings = new dataFileSettings(
			   selIndex_dataFileType,
			   selIndex_timeSelectIndex,
			   selIndex_weightUnitsIndex,
			   selIndex_pressureUnitsIndex, selIndex_temperatureUnitsIndex);
			// With AutoThreshold on, the smoothing threshold is derived by the tool from the
			// device's pressure rating. Otherwise the device's threshold text is parsed. An empty
			// or unparseable value, or a throwing calculation, gives 0.
			if (mainFormInstance.AutoThreshold)
			{
				try
				{
					dataFileSettings.pressureSmoothingThreshold = 
						connectedMemoryTool.calculateDeviceThresholdValue(Convert.ToDouble(connectedMemoryTool.deviceInfo.pressureRating));
				}
				catch
				{
					dataFileSettings.pressureSmoothingThreshold = 0;
				}
			}
			else
			{
				if (connectedMemoryTool.deviceInfo.threshold != "")
				{
					try
					{
						dataFileSettings.pressureSmoothingThreshold = Convert.ToDouble(connectedMemoryTool.deviceInfo.threshold);
					}
					catch
					{
						dataFileSettings.pressureSmoothingThreshold = 0;
					}
				}
				else
				{
					dataFileSettings.pressureSmoothingThreshold = 0;
				}
			}
			// The tolerance and seconds values are copied only when the time filter is enabled;
			// otherwise just the flag is cleared.
			if (mainFormInstance.EnableTimeFilter)
			{
				dataFileSettings.enableTimeFilter = true;
				dataFileSettings.secondsFilter = mainFormInstance.TimeFilterSecondsValue;
				dataFileSettings.secondsFilterTolerance = mainFormInstance.TimeFilterToleranceSecondsValue;
			}
			else
			{ dataFileSettings.enableTimeFilter = false; }
			// One encode option from the main form applies to the raw, real and voltage files
			// alike.
			dataFileSettings.EncodeRawFile = mainFormInstance.EncodeDataFile;
			dataFileSettings.EncodeRealFile = mainFormInstance.EncodeDataFile;
			dataFileSettings.EncodeVoltageFile = mainFormInstance.EncodeDataFile;
			dataFileSettings.applyTimeCorrection = mainFormInstance.ApplyTimeCorrection;
			dataFileSettings.atmosphericValue = Convert.ToDouble(atmosphereEdit.Value) / pressureUnitsMulitplier;
			dataFileSettings.algorithmSelectionIndex = mainFormInstance.AlgorithmSelectionIndex;
			dataFileSettings.enableDataSmoothing = mainFormInstance.EnableDataSmoothing;

			dataFileSettings.softwareVersion = languageResource.str_SoftwareVersion + ": " + mainFormInstance.getApplicationTitle();
		}

		//download single job . . .
		public bool downloadSingleJob(int jobIndex, DateTime jobStartTime)
		{
			bool deviceFound = false;
			string communicationFailureMessage;
			bool retVal = true;
			bool stopDownload = false;
			bool validGaugeCalibrations = false;
			string dataFile = "";
			bool readDataFile = true;
			dataFileSettings selDataFileSettings = new dataFileSettings(0, 0, 0, 0, 0);
			System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
			// An out-of-range jobIndex does nothing and returns true; false is returned only for a
			// failed device check, a cancelled dialog, a rejected calibration file or a failed
			// download.
			if (jobIndex >= 0 && jobIndex < connectedMemoryTool.JobList.Count)
			{
				// For an in-range job, the close box and controls stay disabled for the whole
				// download. They are restored at the end on every outcome, success or failure.
				ControlBox = false;
				disableCommunicationControls();
				disableControls();
				if (validateDevice(ref deviceFound, false, out communicationFailureMessage))
				{
					progressBar.Visible = true;
					if (deviceFound)
					{
						// The file settings are read first because their extension sets the save
						// dialog's filter and its default extension.
						initializeDataFileSettings(ref selDataFileSettings);
						//get data file from user
						bool getValue = false;
						mainFormInstance.saveFileDialog.Filter = languageResource.str_JobFile + " (*" + selDataFileSettings.DataFileExtension + ")" + "|*" + selDataFileSettings.DataFileExtension;
						mainFormInstance.saveFileDialog.DefaultExt = selDataFileSettings.DataFileExtension;
						mainFormInstance.saveFileDialog.OverwritePrompt = true;
						mainFormInstance.saveFileDialog.InitialDirectory = Properties.Settings.Default.settings_currentDirectory;
						// The title and default name use the one-based job number, so jobIndex 0
						// appears as Job1 after the device serial.
						mainFormInstance.saveFileDialog.Title = languageResource.str_Save + " " + languageResource.str_Job + ":" + Convert.ToString(jobIndex + 1) + " " + languageResource.str_RealData;
						mainFormInstance.saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber + "_" + languageResource.str_Job + Convert.ToString(jobIndex + 1);
						if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							try
							{
                                Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
								Properties.Settings.Default.Save();
							}
							catch
							{}
							dataFile = mainFormInstance.saveFileDialog.FileName;
							getValue = true;
						}
						else
						{ retVal = false; }
						if (getValue)
						{    //load a coefficients file . . .     
							// When CalibrationFileOnGauge is set, calibrations are read from the
							// tool. If that is off, or the read fails or returns blank or invalid
							// data, the user loads a .dat or coefficient file instead.
							getValue = false;
							if (mainFormInstance.CalibrationFileOnGauge)
							{
								getValue = connectedMemoryTool.readCalibrationsFile(globalComPortNumber);
							}
							if (getValue && connectedMemoryTool.calibrationInfo.calibrationsOk && !connectedMemoryTool.calibrationInfo.calibrationsBlank)
							{
								if (connectedMemoryTool.calibrationInfo != null)
								{
									// When CoefficientLock is off, the copy's polynomial
									// calibration is rebuilt from the tool's .dat data using the
									// global pressure and temperature orders. An invalid rebuild
									// cancels the download with a warning.
									deviceCalibrationInfo = connectedMemoryTool.calibrationInfo.deepCopy();
                                    if (!connectedMemoryTool.CoefficientLock)
                                    {
                                        deviceCalibrationInfo.toolPolyCal = new polyCal(connectedMemoryTool.calibrationInfo.datFile, globalPressureNP, globalPressureNT, globalTemperatureNP, globalTemperatureNT, 0.01, 0.01, out validGaugeCalibrations);
                                        if (!validGaugeCalibrations)
                                        {
                                            retVal = false;
                                            getValue = false;
                                            showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                        }
                                    }
								}
							}
							else
							{
								// The fallback starts as accepted and is cleared only when the
								// compatible loader reports failure. A tool compatible with
								// neither format goes on with the current deviceCalibrationInfo.
								getValue = true;
                                if (connectedMemoryTool.DatFileCompatible)
                                {
                                    if (!mainFormInstance.loadDatFile(connectedMemoryTool.deviceInfo.serialNumber, ref deviceCalibrationInfo, ref stopDownload))
                                    {
                                        retVal = false;
                                        getValue = false;
                                        showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                    }
                                }
                                else if (connectedMemoryTool.CoefficientFileCompatible)
                                {
                                    if (!mainFormInstance.loadCoefficientFile(ref deviceCalibrationInfo, ref stopDownload))
                                    {
                                        retVal = false;
                                        getValue = false;
                                        showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                    }
                                }
                            }

                            if (getValue)
                            {
                                stopWatch.Reset();
                                stopWatch.Start();
                                // readDataFile follows the tool's own calibration flags, not the
                                // loaded copy. Without usable calibrations on the tool it is
                                // false; super users follow EnableWriteToolHistory and everyone
                                // else gets true.
                                if (connectedMemoryTool.calibrationInfo.calibrationsOk && !connectedMemoryTool.calibrationInfo.calibrationsBlank)
                                {
                                    if (mainFormInstance.SuperUser)
                                    {
                                        readDataFile = mainFormInstance.EnableWriteToolHistory;
                                    }
                                    else
                                    {
                                        readDataFile = true;
                                    }
                                }
                                else
                                {
                                    readDataFile = false;
                                }
								if (connectedMemoryTool.downloadSingleJob(globalComPortNumber, jobIndex,
									dataFile,
									jobStartTime,
									deviceCalibrationInfo, selDataFileSettings, readDataFile))
								{
									stopWatch.Stop();
									stopWatch.Stop();
									// Runs over 60 s are reported in minutes, others in seconds,
									// each formatted with DecimalPlaces digits. For example, 95 s
									// with two places is shown as "1.58" minutes.
									if (stopWatch.Elapsed.TotalSeconds > 60)
									{
										showMessageBox(languageResource.str_AllJobsDownloaded + Convert.ToChar(13) + Convert.ToChar(13) +
											languageResource.str_CompletionTime + " : " + string.Format("{0:F" + mainFormInstance.DecimalPlaces.ToString() + "}", stopWatch.Elapsed.TotalMinutes) + " " + languageResource.str_Minutes, messageBoxIcons.Correct);
									}
									else
									{
										showMessageBox(languageResource.str_AllJobsDownloaded + Convert.ToChar(13) + Convert.ToChar(13) +
											languageResource.str_CompletionTime + " : " + string.Format("{0:F" + mainFormInstance.DecimalPlaces.ToString() + "}", stopWatch.Elapsed.TotalSeconds) + " " + languageResource.str_Seconds, messageBoxIcons.Correct);
									}
								}
								else
								{
									retVal = false;
									setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
								}
							}
						}
					}
				}
				else
				{
					retVal = false;
					setCommunicationErrorStatus(communicationFailureMessage);
				}
				// The cleanup runs whether validation, the dialogs or the download succeeded or
				// not.
				ControlBox = true;
				enableCommunicationControls();
				enableControls();
				progressBar.Visible = false;
				stopWatch.Stop();
				resetMainProgressBar();
			}
			return retVal;
		}
	}
}
