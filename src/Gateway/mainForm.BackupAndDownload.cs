/*
 * Serializes a connected memory tool's identity, program and calibration into an indented XML
 * backup file, builds the data file settings from the form's current options, and runs a single
 * job download from start to finish. exportXMLDeviceBackup reads only from the tool it is given
 * and writes one nested document whose element names come from the form's xml* name fields.
 * downloadSingleJob calls initializeDataFileSettings first, then runs its stages in a fixed order:
 * validate the device, pick the output file, pick the job start time, obtain a calibration, then
 * call the tool's own download. The calibration ends up in the form's shared deviceCalibrationInfo
 * field, and that field is what the tool download receives.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Diagnostics.PerformanceData;
using System.Security.AccessControl;
using System.Xml;
using System.Xml.XPath;
using System.Reflection.Emit;
using System.Linq;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    public partial class mainForm : Form
    {
        #region EXPORT XML CONFIGURATION
        /// <summary>
        /// Writes a root DeviceProfile element holding three sections: DeviceInformation
        /// (ToolInformation, then ToolDetails), ProgramInformation (steps, then filters and gains),
        /// and CalibrationFile, whose contents depend on whether the tool uses DAT calibration or
        /// polynomial coefficients. Every WriteStartElement has a matching WriteEndElement further
        /// down, and nesting depends only on that pairing. Adding or moving an element therefore
        /// means moving its end call with it. The method has no catch, so I/O or null-reference
        /// exceptions reach the caller, and the using block still closes the file.
        /// </summary>
        public void exportXMLDeviceBackup(string filename, genericMemoryTool myTool)
        {
            // Indentation only affects layout; readers of the backup see the same elements either
            // way.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;

            // XmlWriter.Create with a path creates the file, replacing any existing one with the
            // same name, and disposing the writer closes it even when a later write throws.
            using (XmlWriter writer = XmlWriter.Create(filename, settings))
            {
                // Emits the XML declaration before the version comment and the root element.
                writer.WriteStartDocument();

                //section comment
                writer.WriteComment(String.Concat(languageResource.str_VERSION, ": ", generalResource.application_title, " ", generalResource.version_number));
                //section element
                writer.WriteStartElement(xmlDeviceInformation_DeviceProfile);
                
                //section comment
                writer.WriteComment("Device Information");
                //section element
                writer.WriteStartElement(xmlDeviceInformation_DeviceInformation);
                //section comment
                writer.WriteComment("Tool Information");
                //section element
                writer.WriteStartElement(xmlDeviceInformation_ToolInformation);

                writer.WriteComment("Device ID");
                // Convert.ToString formats numbers with the current culture, so doubles written
                // here and below use that culture's decimal separator and must be parsed back with
                // the same culture.
                writer.WriteElementString(xmlDeviceInformation_DeviceID, Convert.ToString(myTool.DeviceID));
                writer.WriteComment(xmlDeviceInformation_Model);
                writer.WriteElementString(xmlDeviceInformation_Model, Convert.ToString(myTool.Model));
                writer.WriteComment("Board Type");
                writer.WriteElementString(xmlDeviceInformation_BoardType, myTool.BoardType);
                writer.WriteComment("Firmware Date");
                // The firmware date uses the same short date format that the calibration header
                // later records under DateFormat, so both dates can be read with that one pattern.
                writer.WriteElementString(xmlDeviceInformation_FirmwareDate, myTool.FirmwareDate.ToString(generalResource.standardShortDateFormat));
                writer.WriteComment("Firmware Date Encoding");
                writer.WriteElementString(xmlDeviceInformation_FirmwareDateEncoding, Convert.ToString(myTool.FirmwareDateEncoding));
                writer.WriteComment("Sample Capacity");
                // The argument passed to getSampleCapacity is kept as given; the element stores
                // whatever count that call returns.
                writer.WriteElementString(xmlDeviceInformation_SampleCapacity, Convert.ToString(myTool.getSampleCapacity(false)));
                writer.WriteComment("Memory Mode");
                // Memory mode is stored as two separate booleans, written by Convert.ToString as
                // "True" or "False". The Redundant element that follows has no comment of its own.
                writer.WriteElementString(xmlDeviceInformation_Contiguous, Convert.ToString(myTool.deviceSettings.IsContiguous));
                writer.WriteElementString(xmlDeviceInformation_Redundant, Convert.ToString(myTool.deviceSettings.IsRedundant));
                //section element end
                writer.WriteEndElement();

                //section comment
                writer.WriteComment("Tool Details");
                //section element
                writer.WriteStartElement(xmlDeviceInformation_ToolDetails);

                writer.WriteComment("Serial Number");
                // The element name here is the literal "SerialNumber" rather than a name field,
                // and the calibration header reuses the same literal, so a reader must tell the
                // two apart by their parent element.
                writer.WriteElementString("SerialNumber", myTool.deviceInfo.serialNumber);
                writer.WriteComment("Pressure Rating");
                writer.WriteElementString(xmlDeviceInformation_PressureRating, myTool.deviceInfo.pressureRating);
                writer.WriteComment("Temperature Rating");
                writer.WriteElementString(xmlDeviceInformation_TemperatureRating, myTool.deviceInfo.temperatureRating);
                writer.WriteComment("Housing Material");
                writer.WriteElementString(xmlDeviceInformation_HousingMaterial, myTool.deviceInfo.housingMaterial);
                writer.WriteComment("Transducer Material");
                writer.WriteElementString(xmlDeviceInformation_TransducerMaterial, myTool.deviceInfo.transducerMaterial);
                writer.WriteComment("Tool Type");
                writer.WriteElementString(xmlDeviceInformation_TypeOfTool, myTool.deviceInfo.toolType);
                writer.WriteComment("Smoothing Threshold");
                writer.WriteElementString(xmlDeviceInformation_Threshold, myTool.deviceInfo.threshold);
                writer.WriteComment("Commments");
                writer.WriteElementString(xmlDeviceInformation_Comments, myTool.deviceInfo.comments);
                writer.WriteComment("Maximum Calibrated Pressure");
                // The calibration maxima come from calibrationInfo, not deviceInfo, but they are
                // written inside ToolDetails next to the descriptive fields.
                writer.WriteElementString(xmlDeviceInformation_MaximumCalibrationPressure, Convert.ToString(myTool.calibrationInfo.maximumPressure));
                writer.WriteComment("Maximum Calibrated Pressure");
                writer.WriteElementString(xmlDeviceInformation_MaximumCalibrationTemperature, Convert.ToString(myTool.calibrationInfo.maximumTemperature));
                writer.WriteComment("Time Correction");
                writer.WriteElementString(xmlDeviceInformation_ToolBox_TimeCorrection, myTool.deviceInfo.toolBox_TimeCorrection);


                //section element end
                writer.WriteEndElement();
                //section element end
                writer.WriteEndElement();

                //comment
                writer.WriteComment("Program Information");
                //section element
                writer.WriteStartElement(xmlProgramInformation_ProgramInformation);

                //comment
                writer.WriteComment("Program Steps");
                //section element
                writer.WriteStartElement(xmlProgramInformation_ProgramSteps);
                // A step is written only if it has at least one trigger, but its Interval
                // attribute keeps its position in the full list. For example, if steps 0 and 2
                // have triggers and step 1 has none, the output has Interval 1 and Interval 3 and
                // no 2.
                for (int i = 0; i < myTool.deviceSettings.programSteps.Count; i++)
                {
                    programStep step = myTool.deviceSettings.programSteps[i];
                    if (step.triggerList.Count > 0)
                    {
                        writer.WriteStartElement(xmlProgramInformation_ProgramStep);
                        writer.WriteAttributeString(xmlProgramInformation_TotalSamples, Convert.ToString(step.totalSamples));
                        // IntervalDuration is taken from the first trigger's exitThreshold. The
                        // Count check above guarantees that index 0 exists.
                        writer.WriteAttributeString(xmlProgramInformation_IntervalDuration, Convert.ToString(step.triggerList[0].exitThreshold));
                        writer.WriteAttributeString(xmlProgramInformation_SampleRate, Convert.ToString(step.sampleRate));
                        writer.WriteAttributeString(xmlProgramInformation_Interval, Convert.ToString(i + 1));
                        writer.WriteEndElement();
                    }
                }
                //section element end
                writer.WriteEndElement();

                // Filters and gains are read from the first step only. With an empty step list
                // they are left out, and ProgramInformation then holds just an empty ProgramSteps
                // element.
                if (myTool.deviceSettings.programSteps.Count > 0)
                {
                    programStep step = myTool.deviceSettings.programSteps[0];
                    //comment
                    writer.WriteComment("Pressure Filter");
                    writer.WriteElementString(xmlProgramInformation_PressureFilter, Convert.ToString(step.pressureFilter));
                    //comment
                    writer.WriteComment("Temperature Filter");
                    writer.WriteElementString(xmlProgramInformation_TemperatureFilter, Convert.ToString(step.temperatureFilter));
                    //comment
                    writer.WriteComment("Pressure Gain");
                    writer.WriteElementString(xmlProgramInformation_PressureGain, Convert.ToString(step.pressureGain));
                    //comment
                    writer.WriteComment("Temperature Gain");
                    writer.WriteElementString(xmlProgramInformation_TemperatureGain, Convert.ToString(step.temperatureGain));
                }

                //section element end
                writer.WriteEndElement();

                //section element
                writer.WriteStartElement(xmlCalibrations_CalibrationFile);
                // DAT-compatible tools store raw reference points. All other tools store two
                // polynomial coefficient blocks, one for pressure and one for temperature.
                if (myTool.DatFileCompatible)
                {
                    //section comment
                    writer.WriteComment("Calibration File Header");
                    //section element
                    writer.WriteStartElement(xmlCalibrations_Header);

                    //section comment
                    writer.WriteComment("Calibration Format");
                    // The format tag is the literal "DAT" here, while the coefficient branch
                    // writes the value of xmlCalibrations_Coefficients, so a reader can choose its
                    // parser from this field.
                    writer.WriteElementString(xmlCalibrations_CalibrationFormat, "DAT");
                    writer.WriteComment(languageResource.str_CalibrationsSerialNumber);
                    writer.WriteElementString("SerialNumber", myTool.calibrationInfo.datFile.serialNumber);
                    writer.WriteComment(languageResource.str_DateFormat);
                    writer.WriteElementString(xmlCalibrations_DateFormat, generalResource.standardShortDateFormat);
                    writer.WriteComment(languageResource.str_CalibrationDate);
                    // The calibration date is formatted with the same pattern that the DateFormat
                    // element just above declares.
                    writer.WriteElementString(xmlCalibrations_Date, myTool.calibrationInfo.calibrationDate.ToString(generalResource.standardShortDateFormat));
                    writer.WriteComment(languageResource.str_Units);
                    // Units lists the four columns of each reference point with fixed unit and
                    // label attributes: psiA, degC and raw counts for the two raw channels.
                    writer.WriteStartElement(xmlCalibrations_Units);
                    writer.WriteStartElement(xmlCalibrations_Pressure);
                    writer.WriteAttributeString(xmlCalibrations_Unit, "psiA");
                    writer.WriteAttributeString(xmlCalibrations_Label, xmlCalibrations_Pressure);
                    writer.WriteEndElement();
                    writer.WriteStartElement(xmlCalibrations_Temperature);
                    writer.WriteAttributeString(xmlCalibrations_Unit, "degC");
                    writer.WriteAttributeString(xmlCalibrations_Label, xmlCalibrations_Temperature);
                    writer.WriteEndElement();
                    writer.WriteStartElement(xmlCalibrations_RawPressure);
                    writer.WriteAttributeString(xmlCalibrations_Unit, "counts");
                    writer.WriteAttributeString(xmlCalibrations_Label, "Raw Press");
                    writer.WriteEndElement();
                    writer.WriteStartElement(xmlCalibrations_RawTemperature);
                    writer.WriteAttributeString(xmlCalibrations_Unit, "counts");
                    writer.WriteAttributeString(xmlCalibrations_Label, "Raw Temp");
                    writer.WriteEndElement();
                    // Closes Units. The next end call closes Header, so the reference points sit
                    // beside Header, not inside it.
                    writer.WriteEndElement();

                    //section element end
                    writer.WriteEndElement();

                    //comment
                    writer.WriteComment("Reference Points: Pressure, Temperature, Raw Pressure, Raw Temperature");
                    //section element
                    writer.WriteStartElement(xmlCalibrations_ReferencePoints);

                    // The four DAT arrays are not assumed to be the same length, so the shortest
                    // length sets how many points are written.
                    int[] minArray = {
                                         myTool.calibrationInfo.datFile.realPressureArray.Count,
                                         myTool.calibrationInfo.datFile.realTemperatureArray.Count,
                                         myTool.calibrationInfo.datFile.rawPressureArray.Count,
                                         myTool.calibrationInfo.datFile.rawTemperatureArray.Count
                                     };

                    // The array always has four entries, so Min never sees an empty sequence. For
                    // lengths 10, 10, 9 and 10 it gives 9, points 1 to 9 are written, and the
                    // tenth entry of the longer arrays is dropped.
                    int min = minArray.Min();
                    for (int i = 0; i < min; i++)
                    {
                        writer.WriteStartElement(xmlCalibrations_Point);
                        // Each point carries all four values as attributes, plus a 1-based Number
                        // that matches the array index plus one.
                        writer.WriteAttributeString(xmlCalibrations_RawTemperature, Convert.ToString(myTool.calibrationInfo.datFile.rawTemperatureArray[i]));
                        writer.WriteAttributeString(xmlCalibrations_RawPressure, Convert.ToString(myTool.calibrationInfo.datFile.rawPressureArray[i]));
                        writer.WriteAttributeString(xmlCalibrations_Temperature, Convert.ToString(myTool.calibrationInfo.datFile.realTemperatureArray[i]));
                        writer.WriteAttributeString(xmlCalibrations_Pressure, Convert.ToString(myTool.calibrationInfo.datFile.realPressureArray[i]));
                        writer.WriteAttributeString(xmlCalibrations_Number, Convert.ToString(i + 1));
                        writer.WriteEndElement();
                    }

                    //section element end
                    writer.WriteEndElement();
                }
                else
                {
                    // The coefficient branch needs both polynomial objects. The header serial
                    // number comes from the pressure object only.
                    coefficientObject_PT pressurePolycal = myTool.calibrationInfo.toolPolyCal.PressureCoefficients;
                    coefficientObject_PT temperaturePolycal = myTool.calibrationInfo.toolPolyCal.TemperatureCoefficients;
                    double[] PressureCoefficients = pressurePolycal.coefficients;
                    double[] TemperatureCoefficients = temperaturePolycal.coefficients;

                    //section comment
                    writer.WriteComment("Calibration File Header");
                    //section element
                    writer.WriteStartElement(xmlCalibrations_Header);

                    //section comment
                    writer.WriteComment("Calibration Format");
                    // The format value is the same name string used for the Coefficients element
                    // below.
                    writer.WriteElementString(xmlCalibrations_CalibrationFormat, xmlCalibrations_Coefficients);
                    writer.WriteComment(languageResource.str_CalibrationsSerialNumber);
                    writer.WriteElementString("SerialNumber", pressurePolycal.serialNumber);
                    writer.WriteComment(languageResource.str_DateFormat);
                    writer.WriteElementString(xmlCalibrations_DateFormat, generalResource.standardShortDateFormat);
                    writer.WriteComment(languageResource.str_CalibrationDate);
                    writer.WriteElementString(xmlCalibrations_Date, myTool.calibrationInfo.calibrationDate.ToString(generalResource.standardShortDateFormat));
                    //section element end
                    writer.WriteEndElement();

                    // The pressure block holds, in order: type and units, a Temperature sub-block,
                    // a Pressure sub-block, the fit coefficients, span and zero, then the
                    // calibrated range limits.
                    writer.WriteComment(languageResource.str_Pressure + " (cff)");
                    //section element
                    writer.WriteStartElement(xmlCalibrations_PressureCoefficients);

                    //comment
                    writer.WriteComment("Calibration Type (CT)");
                    writer.WriteElementString(xmlCalibrations_CalibrationType, xmlCalibrations_Pressure);

                    //comment
                    writer.WriteComment("Calibration Units (CU)");
                    writer.WriteElementString(xmlCalibrations_CalibrationUnits, "psiA");


                    //comment
                    writer.WriteComment(languageResource.str_Temperature);
                    //section element
                    writer.WriteStartElement(xmlCalibrations_Temperature);

                    //comment
                    writer.WriteComment("Polynomail Order in Temperature (NT)");
                    // Inside the pressure block, the sub-block named Temperature holds the
                    // pressure polynomial's temperature-axis parameters NT, PT, MT and FTO.
                    writer.WriteElementString(xmlCalibrations_PolynomialOrder, Convert.ToString(pressurePolycal.NT));

                    //comment
                    writer.WriteComment("Temperature Prescale Algorithm (PT)");
                    writer.WriteElementString(xmlCalibrations_PrescaleAlgorithm, Convert.ToString(pressurePolycal.PT));

                    //comment
                    writer.WriteComment("Temperature Scaling Factor (MT)");
                    writer.WriteElementString(xmlCalibrations_ScalingFactor, Convert.ToString(pressurePolycal.MT));

                    //comment
                    writer.WriteComment("Temperature Offset Frequency (FTO)");
                    writer.WriteElementString(xmlCalibrations_OffsetFrequency, Convert.ToString(pressurePolycal.FTO));

                    //section element end
                    writer.WriteEndElement();


                    writer.WriteComment(languageResource.str_Pressure);
                    //section element
                    writer.WriteStartElement(xmlCalibrations_Pressure);

                    //comment
                    writer.WriteComment("Polynomail Order in Pressure (NP)");
                    // The Pressure sub-block holds the same polynomial's pressure-axis parameters
                    // NP, PP, MP and FPO, under the same element names as the Temperature
                    // sub-block, so only the parent element tells them apart.
                    writer.WriteElementString(xmlCalibrations_PolynomialOrder, Convert.ToString(pressurePolycal.NP));


                    //comment
                    writer.WriteComment("Pressure Prescale Algorithm (PP)");
                    writer.WriteElementString(xmlCalibrations_PrescaleAlgorithm, Convert.ToString(pressurePolycal.PP));

                    //comment
                    writer.WriteComment("Pressure Scaling Factor (MP)");
                    writer.WriteElementString(xmlCalibrations_ScalingFactor, Convert.ToString(pressurePolycal.MP));


                    //comment
                    writer.WriteComment("Pressure Offset Frequency (FPO)");
                    writer.WriteElementString(xmlCalibrations_OffsetFrequency, Convert.ToString(pressurePolycal.FPO));

                    //section element end
                    writer.WriteEndElement();

                    writer.WriteComment(languageResource.str_Coefficients);

                    //section element
                    writer.WriteStartElement(xmlCalibrations_Coefficients);
                    // One FitCoefficient is written per array entry, numbered from 1. For an array
                    // of length 6 the Numbers run from 1 to 6.
                    for (int i = 0; i < PressureCoefficients.Length; i++)
                    {
                        writer.WriteStartElement(xmlCalibrations_FitCoefficient);
                        writer.WriteAttributeString(xmlCalibrations_Value, Convert.ToString(PressureCoefficients[i]));
                        writer.WriteAttributeString(xmlCalibrations_Number, Convert.ToString(i + 1));
                        writer.WriteEndElement();
                    }
                    //section element end
                    writer.WriteEndElement();

                    //comment
                    writer.WriteComment(xmlCalibrations_Span);
                    // The comment for span and the comment for zero reuse the element name strings
                    // as their text, while the temperature block uses localized strings in the
                    // same places.
                    writer.WriteElementString(xmlCalibrations_Span, Convert.ToString(pressurePolycal.span));

                    writer.WriteComment(xmlCalibrations_Zero);
                    writer.WriteElementString(xmlCalibrations_Zero, Convert.ToString(pressurePolycal.zero));

                    writer.WriteComment("Minimum Temperature of Calibration (TMIN)");
                    // The four range limits are written in the order TMIN, TMAX, PMIN, PMAX, and
                    // each element is distinguished by its name field.
                    writer.WriteElementString(xmlCalibrations_MinimumTemperature, Convert.ToString(pressurePolycal.TMIN));

                    writer.WriteComment("Minimum Temperature of Calibration (TMIN)");
                    writer.WriteElementString(xmlCalibrations_MaximumTemperature, Convert.ToString(pressurePolycal.TMAX));

                    writer.WriteComment("Minimum Pressure of Calibration (PMIN)");
                    writer.WriteElementString(xmlCalibrations_MinimumPressure, Convert.ToString(pressurePolycal.PMIN));

                    writer.WriteComment("Minimum Pressure of Calibration (PMIN)");
                    writer.WriteElementString(xmlCalibrations_MaximumPressure, Convert.ToString(pressurePolycal.PMAX));

                    // Closes PressureCoefficients, so the temperature block below becomes its
                    // sibling under CalibrationFile.
                    writer.WriteEndElement();


                    // The temperature block repeats the pressure block's layout field for field,
                    // reading from temperaturePolycal and using degC as its units.
                    writer.WriteComment(languageResource.str_Temperature + " (cft)");

                    //section element
                    writer.WriteStartElement(xmlCalibrations_TemperatureCoefficients);

                    //comment
                    writer.WriteComment("Calibration Type (CT)");
                    writer.WriteElementString(xmlCalibrations_CalibrationType, xmlCalibrations_Temperature);

                    //comment
                    writer.WriteComment("Calibration Units (CU)");
                    writer.WriteElementString(xmlCalibrations_CalibrationUnits, "degC");


                    //comment
                    writer.WriteComment(languageResource.str_Temperature);
                    //section element
                    writer.WriteStartElement(xmlCalibrations_Temperature);
                    //comment
                    writer.WriteComment("Polynomail Order in Temperature (NT)");
                    writer.WriteElementString(xmlCalibrations_PolynomialOrder, Convert.ToString(temperaturePolycal.NT));

                    //comment
                    writer.WriteComment("Temperature Prescale Algorithm (PT)");
                    writer.WriteElementString(xmlCalibrations_PrescaleAlgorithm, Convert.ToString(temperaturePolycal.PT));

                    //comment
                    writer.WriteComment("Temperature Scaling Factor (MT)");
                    writer.WriteElementString(xmlCalibrations_ScalingFactor, Convert.ToString(temperaturePolycal.MT));

                    //comment
                    writer.WriteComment("Temperature Offset Frequency (FTO)");
                    writer.WriteElementString(xmlCalibrations_OffsetFrequency, Convert.ToString(temperaturePolycal.FTO));

                    //section element end
                    writer.WriteEndElement();


                    writer.WriteComment(languageResource.str_Pressure);
                    //section element
                    writer.WriteStartElement(xmlCalibrations_Pressure);

                    //comment
                    writer.WriteComment("Polynomail Order in Pressure (NP)");
                    writer.WriteElementString(xmlCalibrations_PolynomialOrder, Convert.ToString(temperaturePolycal.NP));

                    //comment
                    writer.WriteComment("Pressure Prescale Algorithm (PP)");
                    writer.WriteElementString(xmlCalibrations_PrescaleAlgorithm, Convert.ToString(temperaturePolycal.PP));

                    //comment
                    writer.WriteComment("Pressure Scaling Factor (MP)");
                    writer.WriteElementString(xmlCalibrations_ScalingFactor, Convert.ToString(temperaturePolycal.MP));


                    //comment
                    writer.WriteComment("Pressure Offset Frequency (FPO)");
                    writer.WriteElementString(xmlCalibrations_OffsetFrequency, Convert.ToString(temperaturePolycal.FPO));

                    //section element end
                    writer.WriteEndElement();

                    writer.WriteComment(languageResource.str_Coefficients);

                    //section element
                    writer.WriteStartElement(xmlCalibrations_Coefficients);
                    // Numbering restarts at 1 for the temperature coefficients, so a Number value
                    // is unique only within its parent block.
                    for (int i = 0; i < TemperatureCoefficients.Length; i++)
                    {
                        writer.WriteStartElement(xmlCalibrations_FitCoefficient);
                        writer.WriteAttributeString(xmlCalibrations_Value, Convert.ToString(TemperatureCoefficients[i]));
                        writer.WriteAttributeString(xmlCalibrations_Number, Convert.ToString(i + 1));
                        writer.WriteEndElement();
                    }
                    //section element end
                    writer.WriteEndElement();

                    //comment
                    writer.WriteComment(languageResource.str_Span);
                    writer.WriteElementString(xmlCalibrations_Span, Convert.ToString(temperaturePolycal.span));

                    writer.WriteComment(languageResource.str_Zero);
                    writer.WriteElementString(xmlCalibrations_Zero, Convert.ToString(temperaturePolycal.zero));

                    writer.WriteComment("Minimum Temperature of Calibration (TMIN)");
                    writer.WriteElementString(xmlCalibrations_MinimumTemperature, Convert.ToString(temperaturePolycal.TMIN));

                    writer.WriteComment("Minimum Temperature of Calibration (TMIN)");
                    writer.WriteElementString(xmlCalibrations_MaximumTemperature, Convert.ToString(temperaturePolycal.TMAX));

                    writer.WriteComment("Minimum Pressure of Calibration (PMIN)");
                    writer.WriteElementString(xmlCalibrations_MinimumPressure, Convert.ToString(temperaturePolycal.PMIN));

                    writer.WriteComment("Minimum Pressure of Calibration (PMIN)");
                    writer.WriteElementString(xmlCalibrations_MaximumPressure, Convert.ToString(temperaturePolycal.PMAX));

                    // Closes TemperatureCoefficients. The two end calls that follow close
                    // CalibrationFile and then the root DeviceProfile.
                    writer.WriteEndElement();
                }
                //section element end
                writer.WriteEndElement();


				//section element end
				writer.WriteEndElement();

                // WriteEndDocument finishes the document after the explicit end calls above have
                // closed every element.
                writer.WriteEndDocument();

                // Flushes the buffered output to the file before the using block disposes the
                // writer.
                writer.Flush();
            }
        }
        #endregion

        /// <summary>
        /// Builds a new settings object from the form's current selection indexes and options, and
        /// reads the connected tool's deviceInfo for the smoothing threshold, so a tool must be
        /// connected before it is called. Any failure while working out the threshold falls back to
        /// 0 rather than stopping the caller.
        /// </summary>
        public void initializeDataFileSettings(out dataFileSettings dataFileSettings)
        {
            // The five selection indexes go straight into the constructor, and the other options
            // are assigned afterwards, where they may override defaults the constructor sets.
            dataFileSettings = new dataFileSettings(fileFormatSelectionIndex, timeFormatSelectionIndex, timeUnitsSelectionIdex, pressureUnitsSelectionIndex, temperatureUnitsSelectionIndex);
            dataFileSettings.decimalPlaces = decimalPlaces;
            if (autoThreshold)
            {
                try
                {
                    dataFileSettings.pressureSmoothingThreshold = connectedMemoryTool.calculateDeviceThresholdValue(Convert.ToDouble(connectedMemoryTool.deviceInfo.pressureRating));
                }
                catch
                {
                    dataFileSettings.pressureSmoothingThreshold = 0d;
                }
            }
            else
            {
                // In manual mode an empty threshold string gives 0 without trying a conversion. A
                // non-empty, non-numeric string such as "n/a" throws inside the try and also gives
                // 0.
                if (connectedMemoryTool.deviceInfo.threshold != "")
                {
                    try
                    {
                        dataFileSettings.pressureSmoothingThreshold = Convert.ToDouble(connectedMemoryTool.deviceInfo.threshold);
                    }
                    catch
                    {
                        dataFileSettings.pressureSmoothingThreshold = 0d;
                    }
                }
                else
                {
                    dataFileSettings.pressureSmoothingThreshold = 0d;
                }
            }

            // The seconds and tolerance values are copied only when the time filter is on;
            // otherwise those two fields keep whatever the constructor set.
            if (enableTimeFilter)
            {
                dataFileSettings.enableTimeFilter = true;
                dataFileSettings.secondsFilter = timeFilterSecondsValue;
                dataFileSettings.secondsFilterTolerance = timeFilterToleranceSecondsValue;
            }
            else
            {
                dataFileSettings.enableTimeFilter = false;
            }

            // One form option controls the encoding of all three output files (raw, real and
            // voltage).
            dataFileSettings.EncodeRawFile = encodeDataFile;
            dataFileSettings.EncodeRealFile = encodeDataFile;
            dataFileSettings.EncodeVoltageFile = encodeDataFile;

            dataFileSettings.applyTimeCorrection = applyTimeCorrection;

            // If assigning the form's atmospheric value throws, the fallback is 14.7 times the
            // multiplier for the selected pressure units. With a multiplier of 1 that gives 14.7.
            try
            {
                dataFileSettings.atmosphericValue = atmosphericValue;
            }
            catch
            {
                dataFileSettings.atmosphericValue = 14.7 * dataFileSettings.getPressureUnitsMultiplier(pressureUnitsSelectionIndex);

            }

            dataFileSettings.algorithmSelectionIndex = AlgorithmSelectionIndex;
            dataFileSettings.enableDataSmoothing = enableDataSmoothing;

            // Stamps the output files with a localized label followed by the application title.
            dataFileSettings.softwareVersion = languageResource.str_SoftwareVersion + ": " + getApplicationTitle();

        }

        /// <summary>
        /// Downloads one job to a file the user picks, after asking for the job's start time and
        /// getting a calibration. It returns downloadComplete, which starts true and is cleared
        /// only when the device check fails, the user cancels a dialog or a calibration, download
        /// or save step fails. An index outside the job list skips every step.
        /// </summary>
        public bool downloadSingleJob(int jobIndex)
        {
            // Set through validateDevice's out parameter. Validation passes only when the call
            // returns true and this flag is also true.
            bool success = false;
            string errMessage;
            bool downloadComplete = true;
            bool success1 = false;
            // Starts at OLE date 0; the value returned by the date dialog is later tested against
            // that point.
            DateTime setTime = DateTime.FromOADate(0);
            double job_stTime = 0;
            // Set by the polyCal constructor when coefficients are rebuilt from the DAT file;
            // false makes the download stop.
            bool rawCoefficientsCompatible = false;
            string filename = "";
            // Recomputed just before the tool download, once the calibration is settled.
            bool writeToHistory = true;
            // Times the tool download together with the history and diagnostics updates that
            // follow it, for the completion message.
            Stopwatch downloadTimer = new Stopwatch();
            

            // Every later call indexes JobList or JobStartTimeList with jobIndex, so all work is
            // kept inside this bounds check.
            if (jobIndex >= 0 && jobIndex < connectedMemoryTool.JobList.Count)
            {
                // A false return is a communication failure and shows errMessage. A true return
                // with success false clears downloadComplete without any status message.
                if (validateDevice(out success, false, out errMessage))
                {
                    if (success)
                    {
                        dataFileSettings dataFileSettings;
                        // The settings are built before the dialog because the file extension used
                        // in the filter comes from them.
                        initializeDataFileSettings(out dataFileSettings);

                        // Passed by ref to the DAT and coefficient loaders, which may change it.
                        bool usePolyAsDatFile = false;

                        // The filter pairs a localized label with the settings' extension, for
                        // example "Job File (*.ext)|*.ext", so only that extension is offered.
                        saveFileDialog.Filter = languageResource.str_JobFile + " (*" + dataFileSettings.DataFileExtension + ")|*" + dataFileSettings.DataFileExtension;
                        saveFileDialog.DefaultExt = dataFileSettings.DataFileExtension;
                        saveFileDialog.OverwritePrompt = true;
                        saveFileDialog.InitialDirectory = Gateway.Properties.Settings.Default.settings_currentDirectory;
                        // The title and default file name use 1-based job numbers, so jobIndex 0
                        // shows as job 1.
                        saveFileDialog.Title = languageResource.str_Save + " " + languageResource.str_Job + ":" + Convert.ToString(jobIndex + 1) + " " + languageResource.str_RealData;
                        // The default name is the tool's serial number, an underscore, the
                        // localized job word and the 1-based job number.
                        saveFileDialog.FileName = connectedMemoryTool.deviceInfo.serialNumber + "_" + languageResource.str_Job + Convert.ToString(jobIndex + 1);
                        

                        // Cancelling this dialog clears downloadComplete, and success1 stays
                        // false, which skips every later stage.
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                // Remembers the chosen folder for the next dialog. A failure here
                                // is swallowed so it cannot block the download.
                                Gateway.Properties.Settings.Default.settings_currentDirectory = System.IO.Path.GetDirectoryName(saveFileDialog.FileName);
                                Gateway.Properties.Settings.Default.Save();
                            }
                            catch { }
                            filename = saveFileDialog.FileName;
                            // success1 is a single gate reused across stages: each stage runs only
                            // if the previous one set it, and clears it before doing its own work.
                            success1 = true;
                        }
                        else
                        {
                            downloadComplete = false;
                        }

                        if (success1)
                        {
                            success1 = false;
                            dateTimeForm dateTimeForm = new dateTimeForm(this);
                            try
                            {
                                // The recorded start time is used only when the list exists and is
                                // long enough. A list shorter than jobIndex + 1 leaves job_stTime
                                // at its initial 0.
                                if (connectedMemoryTool.JobStartTimeList != null)
                                {
                                    if (connectedMemoryTool.JobStartTimeList.Count > jobIndex)
                                    {
                                        job_stTime = connectedMemoryTool.JobStartTimeList[jobIndex];
                                    }
                                }
                                else
                                {
                                    job_stTime = 0;
                                }
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                job_stTime = 0;
                            }

                            // Chooses the time the dialog starts from: the job's recorded start if
                            // it is nonzero, otherwise the tool's projected start date if that is
                            // set, otherwise the current time.
                            if (job_stTime != 0)
                            {
                                try
                                {
                                    // DateTime.FromOADate throws for values outside the range it
                                    // supports, and the catch then opens the dialog at the current
                                    // time instead.
                                    setTime = dateTimeForm.showForm(DateTime.FromOADate(job_stTime), this);
                                }
                                catch
                                {
                                    setTime = dateTimeForm.showForm(DateTime.Now, this);
                                }
                            }
                            else if ((connectedMemoryTool.deviceSettings.projectedStartDate != DateTime.FromOADate(0)))
                            {
                                setTime = dateTimeForm.showForm(connectedMemoryTool.deviceSettings.projectedStartDate, this);
                            }
                            else
                            {
                                setTime = dateTimeForm.showForm(DateTime.Now, this);
                            }

                            // A returned time at or before OLE date 0 counts as no time chosen,
                            // which stops the download and clears downloadComplete.
                            if (setTime.ToOADate() <= 0)
                            {
                                success1 = false;
                                downloadComplete = false;
                            }
                            else
                            {
                                success1 = true;
                            }
                        }

                        if (success1)
                        {
                            success1 = false;
                            setToolStripStatusLabel(languageResource.str_ReadingCalibrationFiles);
                            // The gauge is read only when calibrationFileOnGauge is set. Otherwise
                            // success1 stays false, and the check below routes to loading a
                            // calibration file.
                            if (calibrationFileOnGauge)
                            {
                                success1 = connectedMemoryTool.readCalibrationsFile(globalComPortNumber);
                            }

                            // The gauge calibration is used only when the read succeeded and the
                            // tool reports it as OK and not blank. In every other case, including
                            // when no read was attempted, a file is loaded instead.
                            if (success1 && connectedMemoryTool.calibrationInfo.calibrationsOk && (!connectedMemoryTool.calibrationInfo.calibrationsBlank))
                            {
                                if (connectedMemoryTool.calibrationInfo != null)
                                {
                                    // The result is stored in the form field
                                    // deviceCalibrationInfo, which is the calibration object
                                    // passed to the tool download below.
                                    deviceCalibrationInfo = connectedMemoryTool.calibrationInfo.deepCopy();
                                    if (!connectedMemoryTool.CoefficientLock)
                                    {
                                        // Unless the tool has CoefficientLock set, the polynomial
                                        // is rebuilt from the DAT data using the form's global
                                        // pressure and temperature orders. If the rebuild reports
                                        // incompatible raw coefficients, the download stops with a
                                        // warning.
                                        deviceCalibrationInfo.toolPolyCal = new polyCal(connectedMemoryTool.calibrationInfo.datFile, globalPressureNP, globalPressureNT, globalTemperatureNP, globalTemperatureNT, .01, .01, out rawCoefficientsCompatible);
                                        if (!rawCoefficientsCompatible)
                                        {
                                            downloadComplete = false;
                                            success1 = false;
                                            showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // success1 is set before loading so that a failing loader can
                                // clear it. If the tool is neither DAT nor coefficient compatible,
                                // the download goes ahead with whatever deviceCalibrationInfo
                                // already holds.
                                success1 = true;
                                if (connectedMemoryTool.DatFileCompatible)
                                {
                                    // The DAT check comes first, so a tool that is compatible with
                                    // both formats always loads a DAT file.
                                    if (!loadDatFile(connectedMemoryTool.deviceInfo.serialNumber, ref deviceCalibrationInfo, ref usePolyAsDatFile))
                                    {
                                        downloadComplete = false;
                                        success1 = false;
                                        showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                    }
                                }
                                else if (connectedMemoryTool.CoefficientFileCompatible)
                                {
                                    if (!loadCoefficientFile(ref deviceCalibrationInfo, ref usePolyAsDatFile))
                                    {
                                        downloadComplete = false;
                                        success1 = false;
                                        showMessageBox(languageResource.str_InvalidCalFile, messageBoxIcons.Warning);
                                    }
                                }
                            }
                        }
                        // Clears the status label after the calibration stage, whatever its
                        // outcome.
                        setToolStripStatusLabel("");
                        if (success1)
                        {
                            downloadTimer.Reset();
                            downloadTimer.Start();

                            // History is written only when the gauge calibration is valid and not
                            // blank. A super user's setting decides in that case, and for everyone
                            // else it is always written. This tests the tool's own
                            // calibrationInfo, so a calibration loaded from a file turns history
                            // off.
                            if (connectedMemoryTool.calibrationInfo.calibrationsOk && (!connectedMemoryTool.calibrationInfo.calibrationsBlank))
                            {
                                if (superUser)
                                {
                                    writeToHistory = enableWriteToolHistory;
                                }
                                else
                                {
                                    writeToHistory = true;
                                }
                            }
                            else
                            {
                                writeToHistory = false;
                            }


                            // Hands the tool the port, job, output path, chosen start time,
                            // calibration and settings. Its return value alone decides success or
                            // the communication-error path.
                            if (connectedMemoryTool.downloadSingleJob(globalComPortNumber, jobIndex, filename, setTime, deviceCalibrationInfo, dataFileSettings, writeToHistory))
                            {
                                if (writeToHistory)
                                {
                                    // The history is updated only after a successful download that
                                    // was told to write history.
                                    updateToolHistory();
                                }
                                downloadTimer.Stop();
                                updateDiagnostics();
                                downloadTimer.Stop();

                                // Durations over 60 seconds are reported in minutes, shorter ones
                                // in seconds, both with three decimals. For example, 95 s shows
                                // "1.583" minutes and 42.5 s shows "42.500" seconds. The two char
                                // 13 values put a blank line between the two parts of the message.
                                if (downloadTimer.Elapsed.TotalSeconds > 60)
                                {
                                    this.showMessageBox(languageResource.str_AllJobsDownloaded + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_CompletionTime + " : " + string.Format("{0:F3}", (downloadTimer.Elapsed.TotalMinutes)) + " " + languageResource.str_Minutes, messageBoxIcons.Correct);
                                }
                                else
                                {
                                    this.showMessageBox(languageResource.str_AllJobsDownloaded + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_CompletionTime + " : " + string.Format("{0:F3}", (downloadTimer.Elapsed.TotalSeconds)) + " " + languageResource.str_Seconds, messageBoxIcons.Correct);

                                }
                            }
                            else
                            {
                                downloadComplete = false;
                                // Shows the tool's last recorded communication failure as the
                                // reason the download failed.
                                this.setCommunicationErrorStatus(connectedMemoryTool.MostRecentCommunicationFailureMessage);
                            }
                        }
                    }
                    else
                    {
                        // Validation returned true but reported the device as not valid.
                        downloadComplete = false;
                    }
                }
                else
                {
                    downloadComplete = false;
                    this.setCommunicationErrorStatus(errMessage);
                }
                // Runs for every in-range index whatever happened above: it stops the timer,
                // resets the progress bar and clears the status text.
                downloadTimer.Stop();
                resetMainProgressBar();
                setToolStripStatusLabel("");
            }
            // An out-of-range index reaches this line with the initial value still unchanged.
            return (downloadComplete);
        }
    }
}
