/*
 * Fills the simple-mode form's program grid, job-list grid, diagnostics grid and summary labels
 * from the state of connectedMemoryTool. update is the entry point. It shows the tool's identity
 * and firmware, sets up deviceCalibrationInfo, and then runs refreshDiagnostics, refreshProgram
 * and refreshDownload in turn before passing the tool to the battery calculator. refreshProgram
 * and refreshDownload each reset their grid first through initializeProgramGrid or
 * initializeDownload, so every pass rebuilds the rows instead of patching them.
 * updateJobListDataGrid refreshes a single existing job row and reads deviceCalibrationInfo, which
 * update sets, to turn recorded counts into calibrated values.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic.Devices;

namespace Gateway
{	
	public partial class simpleModeMainForm : Form 
	{
		/// <summary>
		/// Sizes programStepsDataGrid to the program minus its first and last steps, numbers the
		/// rows, and sets the header texts and colors. refreshProgram depends on this row count
		/// matching its own loop bounds.
		/// </summary>
		private void initializeProgramGrid(int totalProgramSteps)
		{	
			// Clearing to zero first drops every old row and value, so the rows added next start
			// empty.
			programStepsDataGrid.RowCount = 0;
			
			try
			{
				// Two steps are left out of the grid. For example, 6 steps give 4 rows, while 1 or
				// 0 steps or a negative count give none.
				if (totalProgramSteps - 2 >= 0)
				{
					programStepsDataGrid.RowCount = (totalProgramSteps - 2);
				}
				else
				{
					programStepsDataGrid.RowCount = 0;
				}
			}
			catch (System.ArgumentOutOfRangeException e1)
			{
				programStepsDataGrid.RowCount = 0;
			}
			
			DataGridViewCellStyle col = new DataGridViewCellStyle();
			col.BackColor = System.Drawing.Color.Gainsboro;
			
			programStepsDataGrid.ColumnHeadersDefaultCellStyle.Font = new Font(programStepsDataGrid.Font, FontStyle.Regular);
			programStepsDataGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
			// Cell colors come from the main form's simple-mode settings, so a change there shows
			// on the next refresh.
			programStepsDataGrid.DefaultCellStyle.ForeColor = mainFormInstance.SimpleModeColor1;
			programStepsDataGrid.DefaultCellStyle.BackColor = mainFormInstance.SimpleModeColor2;
			programStepsDataGrid.DefaultCellStyle.Font = new Font(programStepsDataGrid.Font, FontStyle.Regular);
			
			// Column 0 holds a 1-based interval number, so row index 0 shows "1" and row index 3
			// shows "4".
			for (int i = 1; i <= programStepsDataGrid.RowCount; i++)
			{
				programStepsDataGrid.Rows[i-1].Cells[0].Value = i.ToString();
			}
			
			intervalNumberColumn.HeaderText = languageResource.str_IntervalNumber;
			sampleRateColumn.HeaderText = languageResource.str_SampleRateSecs;
			// The duration column is in hours, which matches refreshProgram dividing the trigger
			// threshold by 3600.
			intervalDurationColumn.HeaderText = languageResource.str_IntervalDuration + " (" + languageResource.str_Hours + ")";
			totalSamplesColumn.HeaderText = languageResource.str_TotalSamples;
		}
		
		/// <summary>
		/// Sets the job grid's column visibility and fonts and then empties it. refreshDownload
		/// calls this at the start of each pass.
		/// </summary>
		private void initializeDownload()
		{	
			// Superuser only
			
			if (mainFormInstance.SuperUser && mainFormInstance.ShowJobMemoryLocation)
			{
				startLocationColumn.Visible = true;
				endLocationColumn.Visible = true;
			}
			else
			{
				startLocationColumn.Visible = false;
				endLocationColumn.Visible = false;
			}
			
			jobListDataGrid.ColumnHeadersDefaultCellStyle.Font = new Font(jobListDataGrid.Font, FontStyle.Regular);
			jobListDataGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
			
			jobListDataGrid.DefaultCellStyle.Font = new Font(jobListDataGrid.Font, FontStyle.Regular);

			DataGridViewCellStyle col = new DataGridViewCellStyle();
			col.BackColor = System.Drawing.Color.Gainsboro;
			
			// Column 0, the job number, gets its own light gray background, separate from the
			// other columns.
			jobListDataGrid.Columns[0].DefaultCellStyle = col;

			// Emptying the grid here means any job rows shown before are gone until
			// refreshDownload refills them.
			setJobListDataGridRowCount(0);
		}
		
		/// <summary>
		/// Rebuilds the program grid from deviceSettings.programSteps and sums duration and
		/// samples. The sums feed the summary labels and the remaining-capacity label.
		/// </summary>
		private void refreshProgram()
		{
			int rowNumber = 0;
			double totalDuration = 0;
			double totalSamples = 0;
			double samplesRemaining = 0;
			
			// The labels are blanked first so they never show totals from an earlier tool while
			// this runs.
			intervalDurationLbl.Text = "";
			samplesLbl.Text = "";
			samplesRemainingLbl.Text = "";
			
			initializeProgramGrid(connectedMemoryTool.NumberOfProgramSteps);
			
			if (connectedMemoryTool.deviceSettings.programSteps.Count > 0)
			{
				programStep myStep;
				
				// The loop skips step 0 and the final step, mirroring the two rows that
				// initializeProgramGrid leaves out. With 5 steps, i runs from 1 to 3 and fills
				// rows 0 to 2.
				for (int i = 1; i <= connectedMemoryTool.deviceSettings.programSteps.Count - 2; i++)
				{
					myStep = (programStep)connectedMemoryTool.deviceSettings.programSteps[i];
					
					// If rowNumber passes the grid's rows, which can happen when programSteps
					// holds more steps than NumberOfProgramSteps allowed for, the exception is
					// caught and that step is skipped.
					try
					{
						// A step with no trigger is skipped without advancing rowNumber, so the
						// next step takes that row and any unused rows stay blank at the bottom.
						if (myStep.triggerList.Count > 0)
						{
							programStepsDataGrid.Rows[rowNumber].Cells[1].Value = myStep.sampleRate;
							
							switch (myStep.triggerList[0].type)
							{
								case (int)triggerTypes.Duration:
									// Seconds become hours, truncated rather than rounded to two
									// decimals. For example, 4000 s is 1.1111 h, which times 100
									// is 111.11, truncated to 111, giving 1.11.
									programStepsDataGrid.Rows[rowNumber].Cells[2].Value = Math.Truncate((myStep.triggerList[0].exitThreshold / 3600.0) * 100.0) / 100.0;
									break;
							}
							
							programStepsDataGrid.Rows[rowNumber].Cells[3].Value = myStep.totalSamples;
							
							// The totals are read back from the cells, so the duration total uses
							// the truncated hour values shown, not the raw seconds.
							totalDuration += Convert.ToDouble(programStepsDataGrid.Rows[rowNumber].Cells[2].Value);
							totalSamples += Convert.ToUInt64(programStepsDataGrid.Rows[rowNumber].Cells[3].Value);
							
							rowNumber += 1;
						}
					}
					catch (System.ArgumentOutOfRangeException e1)
					{
					}
				}
			}
			
			// Remaining capacity is the tool's sample capacity minus the programmed total, floored
			// at zero below. A capacity of 1000 with 1200 programmed shows 0.
			samplesRemaining = connectedMemoryTool.getSampleCapacity(false) - totalSamples;
			
			if (samplesRemaining < 0)
			{
				samplesRemaining = 0;
			}
			
			// The SRO checkbox is updated only when the tool reports the feature; otherwise it
			// keeps its current state.
			if (connectedMemoryTool.SROFlag == true)
			{
				setSROModeCheckBoxCheckedState(connectedMemoryTool.deviceSettings.enableSROMode);
			}
			
			// Fast sampling can be toggled only when the tool supports variable sampling and the
			// form's controls are not disabled. Without support, the checkbox is also forced
			// unchecked.
			if (connectedMemoryTool.VariableSamplingFlag == true)
			{
				
				if (!controlsDisabled)
				{
					setFastSamplingModeCheckBoxEnabledState(true);
				}
				else
				{
				 	setFastSamplingModeCheckBoxEnabledState(false);	
				}
				
				setFastSamplingModeCheckBoxCheckedState(connectedMemoryTool.deviceSettings.enableFastSamplingMode);
			}
			else
			{
				setFastSamplingModeCheckBoxEnabledState(false);
				setFastSamplingModeCheckBoxCheckedState(false);
			}
			
			// The singular unit is used only for exactly 1. The comparison uses the unrounded sum,
			// while the text shows the sum rounded to three places.
			if (totalDuration == 1)
			{
				intervalDurationLbl.Text = Math.Round(totalDuration, 3) + " " + languageResource.str_Hour;
			}
			else
			{
				intervalDurationLbl.Text = Math.Round(totalDuration, 3) + " " + languageResource.str_Hours;	
			}
			
			if (totalSamples == 1)
			{	
				samplesLbl.Text = totalSamples + " " + languageResource.str_Sample;
			}
			else
			{
				samplesLbl.Text = totalSamples + " " + languageResource.str_Samples;	
			}
			
			if (samplesRemaining == 1)
			{
				samplesRemainingLbl.Text = samplesRemaining + " " + languageResource.str_SampleRemaining;
			}
			else
			{
				samplesRemainingLbl.Text = samplesRemaining + " " + languageResource.str_SamplesRemaining;
			}
		}
		
		/// <summary>
		/// Rebuilds the whole job list from connectedMemoryTool.JobList, or shows a single
		/// placeholder row in quick-connect mode. The user's selected row is kept where it still
		/// exists.
		/// </summary>
		private void refreshDownload()
		{	
			int totalSamples = 0;
			double totalCapacity = 0;
			int totalBlocks = 0;
			int jobTabSelectedIndex = 0;
			double totalJobDuration_Hours = 0.0;
			job myJob;
			
			initializeDownload();				
			
			// In quick-connect mode no job data is shown, and one row carries the quick-connect
			// text in every column.
			if (mainFormInstance.EnableQuickConnect == true)
			{
				setJobListDataGridRowCount(1);
				
				for (int i = 0; i < getJobListDataGridColumnCount(); i++)
				{
					jobListDataGrid.Rows[0].Cells[i].Value = languageResource.str_QuickConnect;
				}
			}
			else
			{
				if (connectedMemoryTool.JobList.Count > 0)
				{
					//Save the currently selected row index.
					try
					{
						// The selection is read before the grid is emptied below. With no selected
						// row the indexer throws, and the first row is used instead.
						jobTabSelectedIndex = jobListDataGrid.SelectedRows[0].Index;
					}
					catch
					{
						jobTabSelectedIndex = 0;
					}
					
					// Shrinking to zero before growing to the job count clears every old cell, so
					// values from a previous tool or pass do not remain in cells this loop leaves
					// unset.
					setJobListDataGridRowCount(0);
					setJobListDataGridRowCount(connectedMemoryTool.JobList.Count);
					
					for (int i = 0; i < connectedMemoryTool.JobList.Count; i++)
					{
						myJob = (job)connectedMemoryTool.JobList[i];
						jobListDataGrid.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
	
						// A downloaded job shows its actual sample counter. Other jobs show an
						// estimate of whole blocks times samples per block; for example, 12 blocks
						// at 100 samples per block shows 1200.
						if (myJob.jobDownloaded == true)
						{
							jobListDataGrid.Rows[i].Cells[1].Value = myJob.sampleCounter;
							totalSamples = totalSamples + myJob.sampleCounter;
							totalJobDuration_Hours += myJob.jobDuration_Seconds / 3600.0;
						}
						else
						{
							jobListDataGrid.Rows[i].Cells[1].Value = myJob.totalBlocks * connectedMemoryTool.TotalSamplesPerBlock;
							totalSamples = totalSamples + (myJob.totalBlocks * connectedMemoryTool.TotalSamplesPerBlock);
						}

						totalBlocks = totalBlocks + myJob.totalBlocks;
						
						// Memory locations are written to row jobIndex rather than row i, so each
						// job's jobIndex must be a valid row in the resized grid. The format is
						// chip:sector:block, for example 0:3:17.
						jobListDataGrid.Rows[myJob.jobIndex].Cells[2].Value = String.Format("{0:F0}", myJob.startChip) + ":" + String.Format("{0:F0}", myJob.startSector) + ":" + String.Format("{0:F0}", myJob.startBlock);
						jobListDataGrid.Rows[myJob.jobIndex].Cells[3].Value = String.Format("{0:F0}", myJob.endChip) + ":" + String.Format("{0:F0}", myJob.endSector) + ":" + String.Format("{0:F0}", myJob.endBlock);
						
						// The duration and min/max cells are filled only for downloaded jobs; the
						// rest stay blank from the reset above.
						if (myJob.jobDownloaded == true)
						{
							try
							{
								// Hours are formatted with the main form's DecimalPlaces, so 5400
								// s with 2 places gives "1.50". A formatting failure blanks the
								// cell.
								jobListDataGrid.Rows[myJob.jobIndex].Cells[4].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.jobDuration_Seconds / 3600.0);
							}
							catch
							{
								jobListDataGrid.Rows[myJob.jobIndex].Cells[4].Value = "";
							}
							
							try
							{
								// double.MinValue and double.MaxValue mark a value that was never
								// recorded, so the cell is left blank instead of showing an
								// extreme number.
								if (myJob.minimumRealPressure != double.MinValue && myJob.minimumRealPressure != double.MaxValue)
								{
									jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.minimumRealPressure);
								}
								else
								{
									jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = "";
								}
							}
							catch
							{
								jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = "";
							}
							
							try
							{
								if (myJob.maximumRealPressure != double.MinValue && myJob.maximumRealPressure != double.MaxValue)
								{
									jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.maximumRealPressure);
								}
								else
								{
									jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = "";
								}
							}
							catch
							{
								jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = "";
							}
							
							try
							{
								if (myJob.minimumRealTemperature != double.MinValue && myJob.minimumRealTemperature != double.MaxValue)
								{
									jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.minimumRealTemperature);
								}
								else
								{
									jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = "";
								}
							}
							catch
							{
								jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = "";
							}
							
							try
							{
								if (myJob.maximumRealTemperature != double.MinValue && myJob.maximumRealTemperature != double.MaxValue)
								{
									jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.maximumRealTemperature);
								}
								else
								{
									jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = "";
								}
							}
							catch
							{
								jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = "";
							}
						}
					}

					try
					{
						// Restores the earlier selection. If the list has shrunk below that index,
						// the exception is swallowed and this line selects nothing.
						jobListDataGrid.Rows[jobTabSelectedIndex].Selected = true;
					}
					catch
					{
					}
					
					totalCapacity = (connectedMemoryTool.NumberOfChips * connectedMemoryTool.NumberOfSectors * 
						connectedMemoryTool.NumberOfBlocks) - (connectedMemoryTool.NumberOfChips * connectedMemoryTool.DataStartBlock);
				}
				else
				{	
					// An empty job list leaves an empty grid.
					setJobListDataGridRowCount(0);
				}
			}
		}
		
		/// <summary>
		/// Refreshes one job's row after its data changes. It selects the row, writes the sample
		/// count, memory locations and duration, computes calibrated min/max pressure and
		/// temperature from the recorded counts, and fills the min/max cells.
		/// </summary>
		private void updateJobListDataGrid(job myJob)	// Single job
		{
			// DecimalPlaces drives both Math.Round here and the "F" format strings below, so the
			// rounding and the display agree.
			int roundValue = Convert.ToInt32(mainFormInstance.DecimalPlaces);
			// The min/max variables start at the extremes so the checks further down can blank any
			// cell whose value a calibration call never replaced.
			double minPressure = double.MinValue;
			double minTemperature = double.MinValue;
			double displayMinPressure = double.MinValue;
			double displayMinTemperature = 0;
			double maxPressure = double.MaxValue;
			double maxTemperature = double.MaxValue;
			double displayMaxPressure = double.MaxValue;
			double displayMaxTemperature = double.MaxValue;
			double unusedPressure = 0;
			double swap = 0;

			// Selecting the row highlights the job being updated. There is no catch around this
			// line, so jobIndex must be inside the grid's rows or it throws.
			jobListDataGrid.Rows[myJob.jobIndex].Selected = true;
			jobListDataGrid.Rows[myJob.jobIndex].Cells[1].Value = myJob.sampleCounter;
			
			try
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[2].Value = String.Format("{0:F0}", myJob.startChip) + ":" + String.Format("{0:F0}", myJob.startSector) + ":" + String.Format("{0:F0}", myJob.startBlock);
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[2].Value = "";
			}
			
			try
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[3].Value = String.Format("{0:F0}", myJob.endChip) + ":" + String.Format("{0:F0}", myJob.endSector) + ":" + String.Format("{0:F0}", myJob.endBlock);
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[3].Value = "";
			}
			
			try
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[4].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.jobDuration_Seconds / 3600.0);
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[4].Value = "";
			}
			
			// Index 1 selects wavelet calibration. Index 0 and every other value fall back to
			// polynomial, so an unexpected index still produces numbers.
			switch (mainFormInstance.AlgorithmSelectionIndex) // Use pressure cts + temperature cts + polynomial or wavelet calibration coefficients to calculate calibrated pressure and temperature
			{
				case 0:	// Polynomial
			    	// Each call fills only the calibrated quantity that matters. The other output
			    	// goes into displayMinTemperature or unusedPressure and is thrown away.
			    	deviceCalibrationInfo.calculate_PolyCal(myJob.minimumPressure_PressureCount, myJob.minimumPressure_TemperatureCount, ref minPressure, ref displayMinTemperature);
			    	deviceCalibrationInfo.calculate_PolyCal(myJob.maximumPressure_PressureCount, myJob.maximumPressure_TemperatureCount, ref maxPressure, ref displayMinTemperature);
			    	deviceCalibrationInfo.calculate_PolyCal(myJob.minimumTemperature_PressureCount, myJob.minimumTemperature_TemperatureCount, ref unusedPressure, ref minTemperature);
			    	deviceCalibrationInfo.calculate_PolyCal(myJob.maximumTemperature_PressureCount, myJob.maximumTemperature_TemperatureCount, ref unusedPressure, ref maxTemperature);
				break;
				
				case 1:	// Wavelet
			    	// These are the same four lookups as the polynomial branch, each using the
			    	// pressure and temperature counts captured at the job's extreme.
			    	deviceCalibrationInfo.calculate_WaveCal(myJob.minimumPressure_PressureCount, myJob.minimumPressure_TemperatureCount, ref minPressure, ref displayMinTemperature);
			    	deviceCalibrationInfo.calculate_WaveCal(myJob.maximumPressure_PressureCount, myJob.maximumPressure_TemperatureCount, ref maxPressure, ref displayMinTemperature);
			    	deviceCalibrationInfo.calculate_WaveCal(myJob.minimumTemperature_PressureCount, myJob.minimumTemperature_TemperatureCount, ref unusedPressure, ref minTemperature);
			    	deviceCalibrationInfo.calculate_WaveCal(myJob.maximumTemperature_PressureCount, myJob.maximumTemperature_TemperatureCount, ref unusedPressure, ref maxTemperature);
				break;
				
			   	default:	// Polynomial
			    	deviceCalibrationInfo.calculate_PolyCal(myJob.minimumPressure_PressureCount, myJob.minimumPressure_TemperatureCount, ref minPressure, ref displayMinTemperature);
			    	deviceCalibrationInfo.calculate_PolyCal(myJob.maximumPressure_PressureCount, myJob.maximumPressure_TemperatureCount, ref maxPressure, ref displayMinTemperature);
			    	deviceCalibrationInfo.calculate_PolyCal(myJob.minimumTemperature_PressureCount, myJob.minimumTemperature_TemperatureCount, ref unusedPressure, ref minTemperature);
			    	deviceCalibrationInfo.calculate_PolyCal(myJob.maximumTemperature_PressureCount, myJob.maximumTemperature_TemperatureCount, ref unusedPressure, ref maxTemperature);
			    break;
			}			

			// Due to nonlinearity in the calbration curve, need to do the following to make sure real minimums and maximums are stored.
			// In theory, this will rarely if ever happen since the pressure and temperature ranges of the memory tool are going to be outside
			// the region where the calibration curve is non-linear. However this code is here to just to be safe. This applies to deviceControl.cs
			// too, where the calibrated pressures and temperatures are determined in real time.
			if (maxPressure < minPressure)
			{
				// For example, a min of 101.3 and a max of 99.8 come out as 99.8 and 101.3.
				swap = minPressure;
				minPressure = maxPressure;
				maxPressure = swap;
			}

			if (maxTemperature < minTemperature)
			{
				swap = minTemperature;
				minTemperature = maxTemperature;
				maxTemperature = swap;
			}

			// Rounding happens in the calibration unit before conversion, so 14.6959 with 2 places
			// becomes 14.7. The converted value is formatted again later.
			minPressure = Math.Round(minPressure, roundValue);
			maxPressure = Math.Round(maxPressure, roundValue);

			minTemperature = Math.Round(minTemperature, roundValue);
			maxTemperature = Math.Round(maxTemperature, roundValue);
						
			// Index 1 shows Fahrenheit and index 2 shows Kelvin. Any other value shows the Celsius
			// result unchanged.
			if (mainFormInstance.TemperatureUnitsSelectionIndex == 1)
			{
				displayMinTemperature = myUnitConversion.CelsiusToFahrenheit(minTemperature);
				displayMaxTemperature = myUnitConversion.CelsiusToFahrenheit(maxTemperature);
			}
			else if (mainFormInstance.TemperatureUnitsSelectionIndex == 2)
			{
				displayMinTemperature = myUnitConversion.CelsiusToKelvin(minTemperature);
				displayMaxTemperature = myUnitConversion.CelsiusToKelvin(maxTemperature);
			}
			else
			{
				displayMinTemperature = minTemperature;
				displayMaxTemperature = maxTemperature;
			}
			
			if (mainFormInstance.PressureUnitsSelectionIndex == 1)
			{
				// The odd indices 1, 3, 5, 7 and 9 are the gauge variants. AtmosphericValue is
				// subtracted after conversion, so it must already be in the selected unit.
				displayMinPressure = (minPressure - mainFormInstance.AtmosphericValue);
				displayMaxPressure = (maxPressure - mainFormInstance.AtmosphericValue);
			}
			else if (mainFormInstance.PressureUnitsSelectionIndex == 2)
			{
				// The even indices from 2 to 8 convert the psi result to kPa, bar, MPa or kg/cm²
				// with no offset. Index 0 and unknown indices show psi.
				displayMinPressure = myUnitConversion.psiToKpa(minPressure);
				displayMaxPressure = myUnitConversion.psiToKpa(maxPressure);
			}
			else if (mainFormInstance.PressureUnitsSelectionIndex == 3)
			{
				displayMinPressure = (myUnitConversion.psiToKpa(minPressure) - mainFormInstance.AtmosphericValue);
				displayMaxPressure = (myUnitConversion.psiToKpa(maxPressure) - mainFormInstance.AtmosphericValue);
			}
			else if (mainFormInstance.PressureUnitsSelectionIndex == 4)
			{
				displayMinPressure = myUnitConversion.psiToBar(minPressure);
				displayMaxPressure = myUnitConversion.psiToBar(maxPressure);
			}
			else if (mainFormInstance.PressureUnitsSelectionIndex == 5)
			{
				displayMinPressure = (myUnitConversion.psiToBar(minPressure) - mainFormInstance.AtmosphericValue);
				displayMaxPressure = (myUnitConversion.psiToBar(maxPressure) - mainFormInstance.AtmosphericValue);
			}
			else if (mainFormInstance.PressureUnitsSelectionIndex == 6)
			{
				displayMinPressure = myUnitConversion.psiToMpa(minPressure);
				displayMaxPressure = myUnitConversion.psiToMpa(maxPressure);
			}
			else if (mainFormInstance.PressureUnitsSelectionIndex == 7)
			{
				displayMinPressure = (myUnitConversion.psiToMpa(minPressure) - mainFormInstance.AtmosphericValue);
				displayMaxPressure = (myUnitConversion.psiToMpa(maxPressure) - mainFormInstance.AtmosphericValue);
			}
			else if (mainFormInstance.PressureUnitsSelectionIndex == 8)
			{
				displayMinPressure = myUnitConversion.psiToKgCm2(minPressure);
				displayMaxPressure = myUnitConversion.psiToKgCm2(maxPressure);
			}
			else if (mainFormInstance.PressureUnitsSelectionIndex == 9)
			{
				displayMinPressure = (myUnitConversion.psiToKgCm2(minPressure) - mainFormInstance.AtmosphericValue);
				displayMaxPressure = (myUnitConversion.psiToKgCm2(maxPressure) - mainFormInstance.AtmosphericValue);
			}
			else
			{
				displayMinPressure = minPressure;
				displayMaxPressure = maxPressure;
			}
			
			try
			{
				// The sentinel check is made on the calibrated value before conversion, while the
				// text shows the converted display value.
				if (minPressure != double.MinValue && minPressure != double.MaxValue)
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", displayMinPressure);
				}
				else
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = "";
				}
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = "";
			}
			
			try
			{
				if (maxPressure != double.MinValue && maxPressure != double.MaxValue)
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", displayMaxPressure);
				}
				else
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = "";
				}
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = "";
			}

			try
			{
				if (minTemperature != double.MinValue && minTemperature != double.MaxValue)
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", displayMinTemperature);
				}
				else
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = "";
				}
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = "";
			}

			try
			{
				if (maxTemperature != double.MinValue && maxTemperature != double.MaxValue)
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", displayMaxTemperature);
				}
				else
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = "";
				}
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = "";
			}
			
			// Display the real pressure and temperature values recorded with the job
						
			try
			{
				// These writes come after the calibrated ones and target the same cells 5 to 8.
				// After this method, those cells hold the job's recorded real values, in the same
				// form refreshDownload shows them.
				if (myJob.minimumRealPressure != double.MinValue && myJob.minimumRealPressure != double.MaxValue)
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.minimumRealPressure);
				}
				else
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = "";
				}
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[5].Value = "";
			}
			
			try
			{
				if (myJob.maximumRealPressure != double.MinValue && myJob.maximumRealPressure != double.MaxValue)
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.maximumRealPressure);
				}
				else
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = "";
				}
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[6].Value = "";
			}
			
			try
			{
				if (myJob.minimumRealTemperature != double.MinValue && myJob.minimumRealTemperature != double.MaxValue)
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.minimumRealTemperature);
				}
				else
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = "";
				}
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[7].Value = "";
			}
			
			try
			{
				if (myJob.maximumRealTemperature != double.MinValue && myJob.maximumRealTemperature != double.MaxValue)
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", myJob.maximumRealTemperature);
				}
				else
				{
					jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = "";
				}
			}
			catch
			{
				jobListDataGrid.Rows[myJob.jobIndex].Cells[8].Value = "";
			}
		}
		
		/// <summary>
		/// Fills the conditions grid with each diagnostic's name and status and colors the status
		/// cell. Nothing changes when no device is connected.
		/// </summary>
		private void refreshDiagnostics()
		{	
			if (memoryDeviceConnected == true)
			{	
				// The row count is set only when it differs, so an unchanged list keeps its rows
				// and just has its values and colors overwritten.
				if (conditionsGrid.RowCount != connectedMemoryTool.DiagnosticsList.Count)
				{
					conditionsGrid.RowCount = connectedMemoryTool.DiagnosticsList.Count;
				}
				
				for (int i = 0; i < connectedMemoryTool.DiagnosticsList.Count; i++)
				{
					conditionsGrid.Rows[i].Cells[0].Value = connectedMemoryTool.DiagnosticsList[i].name;
					conditionsGrid.Rows[i].Cells[1].Value = connectedMemoryTool.DiagnosticsList[i].status;
					
					// Bad shows white on maroon, OK shows lime on green, and warning shows yellow
					// on olive. Any other status uses the table text color on black.
					switch (connectedMemoryTool.DiagnosticsList[i].statusEnumeration)
					{
						case (int)diagnostics.statusConstants.statusBAD:
							conditionsGrid.Rows[i].Cells[1].Style.ForeColor = System.Drawing.Color.White;
							conditionsGrid.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Maroon;
						break;

						case (int)diagnostics.statusConstants.statusOK:
							conditionsGrid.Rows[i].Cells[1].Style.ForeColor = System.Drawing.Color.Lime;
							conditionsGrid.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Green;
						break;

						case (int)diagnostics.statusConstants.statusWARNING:
							conditionsGrid.Rows[i].Cells[1].Style.ForeColor = System.Drawing.Color.Yellow;
							conditionsGrid.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Olive;
						break;

						default:
							conditionsGrid.Rows[i].Cells[1].Style.ForeColor = mainFormInstance.TableTextColor;
							conditionsGrid.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Black;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Public refresh for the connected tool. The step order matters because the calibration
		/// info is set up before the pages are redrawn.
		/// </summary>
		public void update()
		{
			string basicInformation = "";
			bool calStatus = false;
			
			// The ratings are left out only when both are blank after trimming. If just one is
			// blank, the parentheses still show with an empty part, for example "(5000 psi, )".
			if (connectedMemoryTool.deviceInfo.pressureRating.Trim() == "" && connectedMemoryTool.deviceInfo.temperatureRating.Trim() == "")
			{
				basicInformation = connectedMemoryTool.deviceInfo.toolType + " " + connectedMemoryTool.deviceInfo.serialNumber;
			}
			else
			{
				basicInformation = connectedMemoryTool.deviceInfo.toolType + " " + connectedMemoryTool.deviceInfo.serialNumber + " (" + connectedMemoryTool.deviceInfo.pressureRating + ", " +	connectedMemoryTool.deviceInfo.temperatureRating + ")";
			}

			// Basic information about the connected tool is displayed here
			setSerialNumberLabelText(basicInformation);
			// The firmware label shows the device ID in brackets and the firmware date in the
			// standard output format.
			setFWDateLabelText(languageResource.str_Firmware + ": [" + connectedMemoryTool.DeviceID + "] " + connectedMemoryTool.FirmwareDate.ToString(generalResource.standardOutputDateFormat));
			
			// Copy the calibration information into a device specific structure
			deviceCalibrationInfo = connectedMemoryTool.calibrationInfo.deepCopy();
									
			// When the coefficients are unlocked, the polynomial fit is rebuilt from the tool's
			// dat file with the global pressure and temperature NP/NT settings, replacing the
			// copied toolPolyCal. When they are locked, the copied fit is kept.
			if (connectedMemoryTool.CoefficientLock == false)	// This calculates the lower limit precision (LP) of the measurement tool. LP determines how many decimal places should be used in the polynomial
			{
				deviceCalibrationInfo.toolPolyCal = new polyCal(connectedMemoryTool.calibrationInfo.datFile, globalPressureNP, globalPressureNT, globalTemperatureNP, globalTemperatureNT, 0.01, 0.01, out calStatus);	// The 0.01 and 0.01 multiply the np and nt digits to get show additional digits
			}
			// The calibration information has been copied into a device specific structure and then the polyclal was calculated based on it.
			// Now the control program is ready to use the calibrationInfo object to calculate calibrated data
							
			refreshDiagnostics();
			// refreshProgram and refreshDownload both rebuild their grids from scratch, so calling
			// update again redraws everything from the tool's current state.
			refreshProgram();
			refreshDownload();
			// The battery calculator is updated last, with the connection flag, so it sees the
			// same tool state the pages just showed.
			mainFormInstance.updateBatteryCalculator(connectedMemoryTool, memoryDeviceConnected);
		}
	}
}
