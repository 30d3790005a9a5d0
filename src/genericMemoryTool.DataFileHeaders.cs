/*
 * Converts one sample's raw pressure and temperature counts into real values using the job's
 * selected calibration algorithm and unit settings, and records the job's temperature and pressure
 * extremes together with the raw counts that produced them. Two header writers build a list of
 * localized text lines describing the job start, device, memory mode, calibration and filter
 * settings, then write those lines to a new file, optionally encoding each line on its own. The
 * older writer packs several settings onto shared lines, while the newer one puts one field per
 * line and adds optional fields such as battery serial, job number and atmosphere. Neither writer
 * touches sample data, so the caller writes the header first and appends samples after it.
 */
using System;
using System.IO;
using System.Collections.Generic;

using System.Windows.Forms;

using Gateway.Device_Classes.Memory_Tools;


namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{
	/// <summary>
	/// Fills mySample.realTemperature and mySample.realPressure from its raw counts, then widens
	/// the extremes held on myJob. Comparisons are strict, so the job's minimum fields must start
	/// above, and maximum fields below, any value a sample can reach, or the first sample never
	/// registers; on a tie the earlier sample keeps its raw counts.
	/// </summary>
	protected virtual void jobRawToReal_PT(ref job myJob, ref sample mySample, calibrationObject calibrationInfo, dataFileSettings jobFileSettings)
	{
		// Both start at zero and are overwritten through ref by whichever calibration routine runs
		// below.
		double pressure = 0.0;
		double temperature = 0.0;

		// Index 1 selects the wave calibration; 0 and every other value, including out of range
		// ones, fall back to the polynomial calibration.
		switch (jobFileSettings.algorithmSelectionIndex)
		{
			case 0: ///Poly Cal
                calibrationInfo.calculate_PolyCal(mySample.rawPressure, mySample.rawTemperature, ref pressure, ref temperature);	
				break;
			case 1: ///Wave Cal
                calibrationInfo.calculate_WaveCal(mySample.rawPressure, mySample.rawTemperature, ref pressure, ref temperature);
                break;
            default: ///Poly Cal
                calibrationInfo.calculate_PolyCal(mySample.rawPressure, mySample.rawTemperature, ref pressure, ref temperature);
                break;
        }

		// The adjustment runs on the calibrated value before any unit multiplier or atmosphere
		// subtraction, so it sees pressure in the calibration's own unit.
		if (jobFileSettings.enableDataSmoothing)
		{
			pressure = myUnitConversion.atmosphericPressureAdjustment(pressure);
		}

		// The calibration output is treated as Celsius: 0 keeps it, 1 converts to Fahrenheit, and
		// every other value, including negatives, converts to Kelvin.
		if (jobFileSettings.TemperatureUnitsEnumeration == 0)
		{
			mySample.realTemperature = temperature;
		}
		else if (jobFileSettings.TemperatureUnitsEnumeration == 1)
		{
			mySample.realTemperature = myUnitConversion.CelsiusToFahrenheit(temperature);
		}
		else
		{
			mySample.realTemperature = myUnitConversion.CelsiusToKelvin(temperature);
		}
		// Example: a calibrated pressure of 100 with a multiplier of 2 gives 200 before any
		// atmosphere is removed.
		mySample.realPressure = pressure * jobFileSettings.PressureUnitsMultiplier; //Realpressure is now in the forced Pressure Unit

		//If PressureUnits is ab PSI or ft H2O then subtract atm
		if ((jobFileSettings.PressureUnitsEnumeration % 2) != 0)
		{
			// Subtraction happens after the multiplier, so atmosphericValue must already be in the
			// target unit; continuing the example with an odd enumeration and 14.7, 200 becomes
			// 185.3.
			mySample.realPressure -= jobFileSettings.atmosphericValue;
		}

		//Get the min,max
		if (myJob.minimumRealTemperature > mySample.realTemperature)
		{
			// Raw counts are kept beside the real value so the extreme can be traced back to the
			// exact sample that caused it.
			myJob.minimumRealTemperature = mySample.realTemperature;
			myJob.minimumTemperature_PressureCount = mySample.rawPressure;
			myJob.minimumTemperature_TemperatureCount = mySample.rawTemperature;

			///Tool History
			if (toolHistoryFlag)
			{
				// The history entry only gets the raw counts, not the real value, and only while
				// toolHistoryFlag is set.
				myJob.historyEntry.minimumTemperature_PressureCount = mySample.rawPressure;
				myJob.historyEntry.minimumTemperature_TemperatureCount = mySample.rawTemperature;
			}
		}

		///Max Temperature
		if (myJob.maximumRealTemperature < mySample.realTemperature)
		{
			myJob.maximumRealTemperature = mySample.realTemperature;
			myJob.maximumTemperature_PressureCount = mySample.rawPressure;
			myJob.maximumTemperature_TemperatureCount = mySample.rawTemperature;

			///Tool History
			if (toolHistoryFlag)
			{
				myJob.historyEntry.maximumTemperature_PressureCount = mySample.rawPressure;
				myJob.historyEntry.maximumTemperature_TemperatureCount = mySample.rawTemperature;
			}
		}

		///Min Pressure
		if (myJob.minimumRealPressure > mySample.realPressure)
		{
			// Pressure extremes are taken after the unit multiplier and any atmosphere
			// subtraction, so they are in the same unit the file reports.
			myJob.minimumRealPressure = mySample.realPressure;
			myJob.minimumPressure_PressureCount = mySample.rawPressure;
			myJob.minimumPressure_TemperatureCount = mySample.rawTemperature;

			///Tool History
			if (toolHistoryFlag)
			{
				myJob.historyEntry.minimumPressure_PressureCount = mySample.rawPressure;
				myJob.historyEntry.minimumPressure_TemperatureCount = mySample.rawTemperature;
			}
		}

		///Max Pressure
		if (myJob.maximumRealPressure < mySample.realPressure)
		{
			myJob.maximumRealPressure = mySample.realPressure;
			myJob.maximumPressure_PressureCount = mySample.rawPressure;
			myJob.maximumPressure_TemperatureCount = mySample.rawTemperature;

			///Tool History
			if (toolHistoryFlag)
			{
				myJob.historyEntry.maximumPressure_PressureCount = mySample.rawPressure;
				myJob.historyEntry.maximumPressure_TemperatureCount = mySample.rawTemperature;
			}
		}
	}

	/// <summary>
	/// Builds a compact header of four text lines plus a blank one: start time with memory mode and
	/// filter settings on one line, the software version, device identity on one line, and the
	/// calibration line. The file named by filename is created or replaced.
	/// </summary>
	protected virtual void writeDataFileHeaderInformation_Old(string filename, DateTime startTime, dataFileSettings downloadJobSettings, calibrationObject calibrationInfo, bool includeDataSmoothing, bool includeTimeFilter, bool applyEncoding)
	{
		List<String> textArray = new List<string>();
		String myString = "";

		// With memory mode on but neither contiguous nor redundant set, myString stays empty, so
		// the first line holds only whatever smoothing or filter text is appended next.
		if (memoryModeFlag == true)
		{
			if (this.deviceSettings.IsContiguous == true)
			{
				myString = Gateway.languageResource.str_Start_of_Job + ": " + startTime.ToString(deviceResource.standardLongDateFormat)
				+ "     " + Gateway.languageResource.str_MemoryMode + ": " + Gateway.languageResource.str_Contiguous;
			}
			else if (this.deviceSettings.IsRedundant == true)
			{
				myString = Gateway.languageResource.str_Start_of_Job + ": " + startTime.ToString(deviceResource.standardLongDateFormat)
				+ "     " + Gateway.languageResource.str_MemoryMode + ": " + Gateway.languageResource.str_Redundant;
			}
		}
		else
		{
			myString = Gateway.languageResource.str_Start_of_Job + ": " + startTime.ToString(deviceResource.standardLongDateFormat);
		}

		// Smoothing and filter settings are appended to the same first line, separated by four
		// spaces.
		if (includeDataSmoothing)
		{
			if (downloadJobSettings.enableDataSmoothing)
			{
				myString = myString + "    " + Gateway.languageResource.str_PressureSmoothing + ": " + Gateway.languageResource.str_On;
				myString = myString + "    " + Gateway.languageResource.str_SmoothingThreshold + ": " + downloadJobSettings.pressureSmoothingThreshold;
			}
			else
			{
				myString = myString + "    " + Gateway.languageResource.str_PressureSmoothing + ": " + Gateway.languageResource.str_Off;
			}
		}

		if (includeTimeFilter)
		{
			if (downloadJobSettings.enableTimeFilter)
			{
				// The singular unit word is used only when the value is exactly 1; zero and every
				// other value take the plural.
				if (downloadJobSettings.secondsFilter == 1)
				{
					myString = myString + "    " + Gateway.languageResource.str_DataTimeFilter + ": " + Convert.ToString(downloadJobSettings.secondsFilter) + " " + Gateway.languageResource.str_Second;
				}
				else
				{
					myString = myString + "    " + Gateway.languageResource.str_DataTimeFilter + ": " + Convert.ToString(downloadJobSettings.secondsFilter) + " " + Gateway.languageResource.str_Seconds;
				}

				if (downloadJobSettings.secondsFilterTolerance == 1)
				{
					myString = myString + "    " + Gateway.languageResource.str_DataTimeFilterTolerance + ": " + Convert.ToString(downloadJobSettings.secondsFilterTolerance) + " " + Gateway.languageResource.str_Second;
				}
				else
				{
					myString = myString + "    " + Gateway.languageResource.str_DataTimeFilterTolerance + ": " + Convert.ToString(downloadJobSettings.secondsFilterTolerance) + " " + Gateway.languageResource.str_Seconds;
				}
			}
			else
			{
				myString = myString + "    " + Gateway.languageResource.str_DataTimeFilter + ": " + Gateway.languageResource.str_None;
			}
		}

		// Lines are added in the order they appear in the file; the software version sits on the
		// second line here.
		textArray.Add(myString);
		textArray.Add(downloadJobSettings.softwareVersion);
		textArray.Add(Gateway.languageResource.str_Serial_Number + ": " + deviceInfo.serialNumber + "     " + Gateway.languageResource.str_DeviceID + ": " + deviceID
			+ "     " + Gateway.languageResource.str_Model + ": " + model + "     " + Gateway.languageResource.str_FirmwareDate + ": " + firmwareDate.ToString(deviceResource.standardShortDateFormat));

		// Without calibration data the line reads the calibration date label with the localized
		// None, and no calculation method is shown.
		if (calibrationInfo != null)
		{
			myString = Gateway.languageResource.str_CalibrationDate + ": " + calibrationInfo.calibrationDate.ToString(deviceResource.standardShortDateFormat);

			switch (downloadJobSettings.algorithmSelectionIndex)
			{
				case 0:		//Polynomial Algorithm
					// Each pair is temperature order x pressure order, first for the pressure
					// coefficient set and then for the temperature set, e.g. Pressure 3x2,
					// Temperature 2x2.
					myString = myString + "     " + Gateway.languageResource.str_CalculationMethod + ": "
						+ Gateway.languageResource.str_Coefficients + " ("
						+ Gateway.languageResource.str_Pressure + " " + Convert.ToString(calibrationInfo.toolPolyCal.getCFFTemperatureOrder()) + "x" + Convert.ToString(calibrationInfo.toolPolyCal.getCFFPressureOrder()) + ", "
						+ Gateway.languageResource.str_Temperature + " " + Convert.ToString(calibrationInfo.toolPolyCal.getCFTTemperatureOrder()) + "x" + Convert.ToString(calibrationInfo.toolPolyCal.getCFTPressureOrder()) + ")";
					break;
				case 1:		//Wave Algorithm
					myString = myString + "     " + Gateway.languageResource.str_CalculationMethod + ": " + Gateway.languageResource.str_WaveCal;
					break;
				default:	//Polynomial Algorithm
					myString = myString + "     " + Gateway.languageResource.str_CalculationMethod + ": "
						+ Gateway.languageResource.str_Coefficients + " ("
						+ Gateway.languageResource.str_Pressure + " " + Convert.ToString(calibrationInfo.toolPolyCal.getCFFTemperatureOrder()) + "x" + Convert.ToString(calibrationInfo.toolPolyCal.getCFFPressureOrder()) + ", "
						+ Gateway.languageResource.str_Temperature + " " + Convert.ToString(calibrationInfo.toolPolyCal.getCFTTemperatureOrder()) + "x" + Convert.ToString(calibrationInfo.toolPolyCal.getCFTPressureOrder()) + ")";
					break;
			}
		}
		else
		{
			myString = Gateway.languageResource.str_CalibrationDate + ": " + Gateway.languageResource.str_None;
		}
		textArray.Add(myString);

		// The trailing empty string writes a blank line that separates the header from whatever is
		// appended to the file later.
		textArray.Add("");

		// This StreamWriter constructor does not append, so an existing file at filename is
		// overwritten.
		StreamWriter MyStreamWriter = new StreamWriter(filename);
		try
		{
			for (int i = 0; i < textArray.Count; i++)
			{
				// Each line is encoded separately, so a reader must decode line by line rather
				// than the file as a whole.
				if (applyEncoding)
				{
					MyStreamWriter.WriteLine(encodeBase64(textArray[i]).ToString());
				}
				else
				{
					MyStreamWriter.WriteLine(textArray[i].ToString());
				}
			}
		}
		finally
		{
			// Disposing flushes buffered text to disk and releases the file handle, even if
			// encoding or writing throws.
			if (MyStreamWriter != null) ((IDisposable)MyStreamWriter).Dispose();
		}
	}

	/// <summary>
	/// Builds the header with one labelled field per line, in the fixed order shown, ending with
	/// the software version and a blank line. Optional fields are left out rather than written
	/// empty, and the file named by filename is created or replaced.
	/// </summary>
	protected virtual void writeDataFileHeaderInformation_Modern(string filename, DateTime startTime, dataFileSettings downloadJobSettings, calibrationObject calibrationInfo, bool includeDataSmoothing, bool includeTimeFilter, bool applyEncoding)
	{
		List<String> textArray = new List<string>();
		textArray.Add(Gateway.languageResource.str_Start_of_Job + ": " + startTime.ToString(deviceResource.standardLongDateFormat));
		// The date format string is written out so a reader can parse the start time line above
		// it.
		textArray.Add(Gateway.languageResource.str_DateFormat + ": " + deviceResource.standardLongDateFormat);
		textArray.Add(Gateway.languageResource.str_Serial_Number + ": " + deviceInfo.serialNumber);
		textArray.Add(Gateway.languageResource.str_ToolType + ": " + deviceInfo.toolType);
		textArray.Add(Gateway.languageResource.str_BoardType + ": " + boardType);
		textArray.Add(Gateway.languageResource.str_DeviceID + ": " + deviceID);
		textArray.Add(Gateway.languageResource.str_Model + ": " + model);
		textArray.Add(Gateway.languageResource.str_FirmwareDate + ": " + firmwareDate.ToString(deviceResource.standardShortDateFormat));
		// When memory mode is on but neither mode flag is set, no memory mode line is written at
		// all.
		if (memoryModeFlag == true)
		{
			if (this.deviceSettings.IsContiguous == true)
			{
				textArray.Add(Gateway.languageResource.str_MemoryMode + ": " + Gateway.languageResource.str_Contiguous);
			}
			else if (this.deviceSettings.IsRedundant == true)
			{
				textArray.Add(Gateway.languageResource.str_MemoryMode + ": " + Gateway.languageResource.str_Redundant);
			}
		}
		// The SRO line appears only on tools where sroFlag is set, and then always shows On or
		// Off.
		if (sroFlag == true)
		{
			if (this.deviceSettings.enableSROMode == true)
			{
				textArray.Add(Gateway.languageResource.str_SROMode + ": " + Gateway.languageResource.str_On);
			}
			else
			{
				textArray.Add(Gateway.languageResource.str_SROMode + ": " + Gateway.languageResource.str_Off);
			}
		}
		// Battery serial, job number and ticket number lines are skipped when their value is an
		// empty string.
		if (this.deviceSettings.batterySerialNumber != "")
		{
			textArray.Add(Gateway.languageResource.str_BatterySerialNumber + ": " + this.deviceSettings.batterySerialNumber);
		}
		if (this.deviceSettings.jobNumber != "")
		{
			textArray.Add(Gateway.languageResource.str_JobNumber + ": " + this.deviceSettings.jobNumber);
		}
		if (this.deviceSettings.ticketNumber != "")
		{
			textArray.Add(Gateway.languageResource.str_JobTicketNumber + ": " + this.deviceSettings.ticketNumber);
		}
		if (calibrationInfo != null)
		{
			// Serial number and date are shown only when calibrations report OK and are not blank;
			// otherwise both read None, yet the calculation method line below is still written.
			if (calibrationInfo.calibrationsOk == true && !calibrationInfo.calibrationsBlank)
			{
				textArray.Add(Gateway.languageResource.str_CalibrationsSerialNumber + ": " + calibrationInfo.serialNumber);
				textArray.Add(Gateway.languageResource.str_CalibrationDate + ": " + calibrationInfo.calibrationDate.ToString(deviceResource.standardShortDateFormat));
			}
			else
			{
				textArray.Add(Gateway.languageResource.str_CalibrationsSerialNumber + ": " + Gateway.languageResource.str_None);
				textArray.Add(Gateway.languageResource.str_CalibrationDate + ": " + Gateway.languageResource.str_None);
			}

			// Index 1 reports wave calibration and all other values report polynomial; if the
			// selected calibration object is null, the method line is left out.
			switch (downloadJobSettings.algorithmSelectionIndex)
			{
				case 0:		//Poly Cal
					if (calibrationInfo.toolPolyCal != null)
					{
						textArray.Add(Gateway.languageResource.str_CalculationMethod + ": "
							+ Gateway.languageResource.str_Coefficients + " ("
							+ Gateway.languageResource.str_Pressure + " " + Convert.ToString(calibrationInfo.toolPolyCal.getCFFTemperatureOrder()) + "x" + Convert.ToString(calibrationInfo.toolPolyCal.getCFFPressureOrder()) + ", "
							+ Gateway.languageResource.str_Temperature + " " + Convert.ToString(calibrationInfo.toolPolyCal.getCFTTemperatureOrder()) + "x" + Convert.ToString(calibrationInfo.toolPolyCal.getCFTPressureOrder()) + ")");
					}
					break;
				case 1:		///Wave Cal
					if (calibrationInfo.toolWaveCal != null)
					{
						textArray.Add(Gateway.languageResource.str_CalculationMethod + ": " + Gateway.languageResource.str_WaveCal);
					}
					break;
				default:	///Poly Cal
					if (calibrationInfo.toolPolyCal != null)
					{
						textArray.Add(Gateway.languageResource.str_CalculationMethod + ": "
							+ Gateway.languageResource.str_Coefficients + " ("
							+ Gateway.languageResource.str_Pressure + " " + Convert.ToString(calibrationInfo.toolPolyCal.getCFFTemperatureOrder()) + "x" + Convert.ToString(calibrationInfo.toolPolyCal.getCFFPressureOrder()) + ", "
							+ Gateway.languageResource.str_Temperature + " " + Convert.ToString(calibrationInfo.toolPolyCal.getCFTTemperatureOrder()) + "x" + Convert.ToString(calibrationInfo.toolPolyCal.getCFTPressureOrder()) + ")");
					}
					break;
			}
		}
		else
		{
			textArray.Add(Gateway.languageResource.str_CalibrationsSerialNumber + ": " + Gateway.languageResource.str_None);
			textArray.Add(Gateway.languageResource.str_CalibrationDate + ": " + Gateway.languageResource.str_None);
		}


		// These blocks repeat the older header's smoothing and filter rules but give each setting
		// its own line.
		if (includeDataSmoothing)
		{
			if (downloadJobSettings.enableDataSmoothing)
			{
				textArray.Add(Gateway.languageResource.str_PressureSmoothing + ": " + Gateway.languageResource.str_On);
				textArray.Add(Gateway.languageResource.str_SmoothingThreshold + ": " + downloadJobSettings.pressureSmoothingThreshold);
			}
			else
			{
				textArray.Add(Gateway.languageResource.str_PressureSmoothing + ": " + Gateway.languageResource.str_Off);
			}
		}

		if (includeTimeFilter)
		{
			if (downloadJobSettings.enableTimeFilter)
			{
				if (downloadJobSettings.secondsFilter == 1)
				{
					textArray.Add(Gateway.languageResource.str_DataTimeFilter + ": " + Convert.ToString(downloadJobSettings.secondsFilter) + " " + Gateway.languageResource.str_Second);
				}
				else
				{
					textArray.Add(Gateway.languageResource.str_DataTimeFilter + ": " + Convert.ToString(downloadJobSettings.secondsFilter) + " " + Gateway.languageResource.str_Seconds);
				}

				if (downloadJobSettings.secondsFilterTolerance == 1)
				{
					textArray.Add(Gateway.languageResource.str_DataTimeFilterTolerance + ": " + Convert.ToString(downloadJobSettings.secondsFilterTolerance) + " " + Gateway.languageResource.str_Second);
				}
				else
				{
					textArray.Add(Gateway.languageResource.str_DataTimeFilterTolerance + ": " + Convert.ToString(downloadJobSettings.secondsFilterTolerance) + " " + Gateway.languageResource.str_Seconds);
				}
			}
			else
			{
				textArray.Add(Gateway.languageResource.str_DataTimeFilter + ": " + Gateway.languageResource.str_None);
			}
		}

		//If PressureUnits is ab PSI or ft H2O then report atm
		if (((downloadJobSettings.PressureUnitsEnumeration % 2) != 0) && (calibrationInfo != null))
		{
			// Shown with three decimals, e.g. 14.7 becomes 14.700; it appears only when
			// calibration data exists and the pressure unit enumeration is odd, matching when
			// jobRawToReal_PT subtracts it.
			textArray.Add(Gateway.languageResource.str_Atmosphere + ": " + String.Format("{0:F3}", downloadJobSettings.atmosphericValue));
		}

		// Unlike the older header, the software version comes last, just before the blank
		// separator line.
		textArray.Add(downloadJobSettings.softwareVersion);
		textArray.Add("");

		// As in the older writer, the file is overwritten and each line is optionally encoded on
		// its own.
		StreamWriter MyStreamWriter = new StreamWriter(filename);
		try
		{
			for (int i = 0; i < textArray.Count; i++)
			{
				if (applyEncoding)
				{
					MyStreamWriter.WriteLine(encodeBase64(textArray[i]).ToString());
				}
				else
				{
					MyStreamWriter.WriteLine(textArray[i].ToString());
				}
			}
		}
		finally
		{
			if (MyStreamWriter != null) ((IDisposable)MyStreamWriter).Dispose();
		}
	}
}
