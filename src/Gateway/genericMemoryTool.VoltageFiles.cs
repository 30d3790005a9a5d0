/*
 * Builds the text of recorded data files in three layouts, after a separate header writer has put
 * file information at the top. Both methods call writeDataFileHeaderInformation_Old for the dsvOld
 * format and writeDataFileHeaderInformation_Modern for every other format, then open the same file
 * with File.AppendText so their column headings and rows land after that header. The csv layout
 * separates columns with the class member dsvDelimeter, dsvOld pads with fixed runs of spaces, and
 * any other format uses tab characters. writeJobFileVoltage converts each sample's seconds into
 * the chosen time units, thins rows using the class member voltageSampleCount and an optional
 * seconds filter, and can base64-encode each line through encodeBase64. writeDataSampleFileHeader
 * writes only the two heading lines for pressure, temperature and raw count columns, and never
 * encodes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using System.Windows.Forms.DataVisualization.Charting;

namespace Gateway.Device_Classes.Memory_Tools
{
    public partial class genericMemoryTool
    {

        /// <summary>
        /// This function writes job file containing voltage readings to file. It assumes that the relevant voltage variables within the class have been set during job execution. 
        /// The output file can be written out as a flat file or in DSV format.
        /// </summary>
        /// <param name="myJob">The job object containing all configuration information</param>
        /// <param name="filename">The filename and path where the file will be written to.</param>
        /// <param name="samples">A list of sample objects containing the voltage data.</param>
        /// <param name="jobFileSettings">A DSV settings object that contains the necessary information for how to format the time and column removal</param>
        protected virtual void writeJobFileVoltage(job myJob, String filename, List<sample> samples, dataFileSettings jobFileSettings, Boolean applyEncoding)
        {
            // Holds only the two column-heading lines. The data rows are built one at a time and
            // written straight to the file. Exceptions anywhere in the method are caught at the
            // end and rethrown to the caller. A failure leaves whatever lines were already appended.
            List<string> lineData = new List<string>();
            // Holds the voltage of the sample being formatted, with NaN already replaced by zero.
            double outputVoltage = 0.0;
            // Counts every sample visited, including those later dropped by thinning or by the
            // time filter. It is incremented before the thinning test, so it is 1-based when that
            // test runs.
            int lineCount = 0;

            try
            {
                // Text placed between the parentheses of the second heading line. In the
                // realTimeAndSeconds case it carries its own ")" and "(" in the middle. One "(" +
                // csvTimeUnits + ")" wrapper then yields two unit cells, for example "(<real-time
                // label>),(<time units>)" when the delimiter is a comma.
                string csvTimeUnits = "";
                string outputLineData = "";
                double outputTimeUnits = 0.0;
                // Only read when the time filter is enabled. It holds the whole raw seconds past
                // the last multiple of secondsFilter.
                int secondsPastMark = 0;

                // 1st:  Write the time unit discriptions into the first line
                switch (jobFileSettings.timeFormatEnumeration)
                {
                    // The time format and file format are stored as ints and compared against enum
                    // members cast to int. An unrecognised time format value falls to the default
                    // branch, which labels the column with TimeUnits exactly as the seconds case
                    // does.
                    case (int)jobTimeFormat.seconds:
                        csvTimeUnits = jobFileSettings.TimeUnits;
                        break;

                    case (int)jobTimeFormat.realTime:
                        csvTimeUnits = Gateway.languageResource.str_RealTime;
                        break;

                    case (int)jobTimeFormat.realTimeAndSeconds:
                        // In the combined format, the gap between the two unit labels has to match
                        // the column separator of the chosen layout. That means dsvDelimeter for
                        // csv, nine spaces for dsvOld, and three tabs for every other format.
                        switch (jobFileSettings.FileFormatEnumeration)
                        {
                            case (int)jobFileFormat.csv:
                                csvTimeUnits = Gateway.languageResource.str_RealTime + ")" + dsvDelimeter + "(" + jobFileSettings.TimeUnits;
                                break;
                            case (int)jobFileFormat.dsvOld:
                                csvTimeUnits = Gateway.languageResource.str_RealTime + ")         (" + jobFileSettings.TimeUnits;
                                break;
                            default:
                                // Convert.ToChar(9) is the tab character. It is used throughout
                                // for the tab-separated layout.
                                csvTimeUnits = Gateway.languageResource.str_RealTime + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + jobFileSettings.TimeUnits;
                                break;
                        }
                        break;

                    default:
                        csvTimeUnits = jobFileSettings.TimeUnits;
                        break;
                }

                // 2nd: Write the header information into the file
                if (jobFileSettings.FileFormatEnumeration == (int)jobFileFormat.dsvOld)
                {
                    // The file-information header is written by a separate method before this
                    // method opens the file for appending, so the column headings follow it. No
                    // calibration object is passed, and applyEncoding is forwarded so the header
                    // can be encoded in the same way as the rows.
                    writeDataFileHeaderInformation_Old(filename, myJob.jobStartTime, jobFileSettings, null, false, false, applyEncoding);
                }
                else
                {
                    // Every format other than dsvOld, csv included, goes through the Modern header
                    // writer.
                    writeDataFileHeaderInformation_Modern(filename, myJob.jobStartTime, jobFileSettings, null, false, false, applyEncoding);
                }

                // 3rd: Write the time/voltage header line

                switch (jobFileSettings.FileFormatEnumeration)
                {
                    // In csv, the first heading line names the columns and the second gives each
                    // column's units in parentheses. Both are joined by dsvDelimeter.
                    case (int)jobFileFormat.csv:

                        switch (jobFileSettings.timeFormatEnumeration)
                        {
                            case (int)jobTimeFormat.seconds:
                                lineData.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Voltage);
                                break;

                            case (int)jobTimeFormat.realTime:
                                lineData.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Voltage);
                                break;

                            case (int)jobTimeFormat.realTimeAndSeconds:
                                // The combined format has two Time columns, real date-time first
                                // and elapsed time second, matching the order in which row values
                                // are built below.
                                lineData.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Voltage);
                                break;

                            default:
                                lineData.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Voltage);
                                break;
                        }

                        // Only two bracketed entries are written here. In the combined format the
                        // extra middle cell comes from the parentheses embedded in csvTimeUnits,
                        // so the units line still has three cells.
                        lineData.Add("(" + csvTimeUnits + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_Volts + ")");

                        break;

                    // dsvOld aligns columns with fixed runs of spaces. A real-time column is
                    // followed by sixteen spaces, where an elapsed-time column gets twelve.
                    case (int)jobFileFormat.dsvOld:

                        switch (jobFileSettings.timeFormatEnumeration)
                        {
                            case (int)jobTimeFormat.seconds:
                                lineData.Add("    " + Gateway.languageResource.str_Time + "            " + Gateway.languageResource.str_Voltage);
                                break;

                            case (int)jobTimeFormat.realTime:
                                lineData.Add("    " + Gateway.languageResource.str_Time + "                " + Gateway.languageResource.str_Voltage);
                                break;

                            case (int)jobTimeFormat.realTimeAndSeconds:
                                lineData.Add("    " + Gateway.languageResource.str_Time + "                " + Gateway.languageResource.str_Time + "            " + Gateway.languageResource.str_Voltage);
                                break;

                            default:
                                lineData.Add("    " + Gateway.languageResource.str_Time + "            " + Gateway.languageResource.str_Voltage);
                                break;
                        }

                        lineData.Add("    (" + csvTimeUnits + ")         (" + Gateway.languageResource.str_Volts + ")");
                        break;

                    // Any file format other than csv and dsvOld uses tab separation.
                    default:

                        switch (jobFileSettings.timeFormatEnumeration)
                        {
                            case (int)jobTimeFormat.seconds:
                                // Elapsed time is followed by three tabs and a real-time column by
                                // four. This is the same pattern the data rows use, where a
                                // real-time value is followed by two tabs.
                                lineData.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Voltage);
                                break;

                            case (int)jobTimeFormat.realTime:
                                lineData.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Voltage);
                                break;

                            case (int)jobTimeFormat.realTimeAndSeconds:
                                lineData.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Voltage);
                                break;

                            default:
                                lineData.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Voltage);
                                break;

                        }

                        lineData.Add("(" + csvTimeUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + Gateway.languageResource.str_Volts + ")");
                        break;


                }

                // File.AppendText creates the file if needed and appends to its end, so these
                // lines come after the header written above. The finally block disposes the writer
                // even when writing a line throws.
                StreamWriter sw = File.AppendText(filename);
                try
                {
                    for (int counter = 0; counter < lineData.Count; counter++)
                    {
                        // Encoding is applied line by line. Each line in the file is then the
                        // base64 form of one text line, not part of one encoded block.
                        if (applyEncoding)
                        {
                            sw.WriteLine(encodeBase64(lineData[counter]));
                        }
                        else
                        {
                            sw.WriteLine(lineData[counter]);
                        }
                    }

                    // Samples are written in list order. An empty list leaves a file holding only
                    // the header and the two heading lines.
                    foreach (sample currSample in samples)
                    {
                        // With voltageSampleCount = 3, the 3rd, 6th and 9th samples pass the
                        // thinning test below and the rest are skipped. With 1, every sample
                        // passes.
                        lineCount++;

                        outputLineData = "";

                        // 1st:  Calculate the time
                        if (double.IsNaN(currSample.timeStamp_Seconds))
                        {
                            // A NaN timestamp becomes 0 in the elapsed column. The real-time
                            // columns also add 0 seconds in that case, so such a row shows the job
                            // start time.
                            outputTimeUnits = 0.0;
                        }
                        else
                        {
                            // Converts raw seconds into the configured unit. For example, 7200 s
                            // gives 2 in hours, 120 in minutes and about 0.0833 in days.
                            switch (jobFileSettings.TimeUnitsEnumeration)
                            {
                                case (int)jobTimeUnits.hours:
                                    outputTimeUnits = currSample.timeStamp_Seconds / 3600;
                                    break;

                                case (int)jobTimeUnits.minutes:
                                    outputTimeUnits = currSample.timeStamp_Seconds / 60;
                                    break;

                                case (int)jobTimeUnits.seconds:
                                    outputTimeUnits = currSample.timeStamp_Seconds;
                                    break;

                                case (int)jobTimeUnits.days:
                                    outputTimeUnits = currSample.timeStamp_Seconds / 86400;
                                    break;

                                default:
                                    // An unrecognised unit value is treated as hours, the same as
                                    // the hours case.
                                    outputTimeUnits = currSample.timeStamp_Seconds / 3600;
                                    break;

                            }

                        }

                        // 2nd:  Calculate the voltage
                        if (double.IsNaN(currSample.voltage))
                        {
                            // A NaN voltage is written as zero instead of as the NaN text.
                            outputVoltage = 0.0;
                        }
                        else
                        {
                            outputVoltage = currSample.voltage;
                        }

                        // 3rd:  Write out the time and values using the number of decimal places defined
                        if (lineCount % voltageSampleCount == 0)
                        {
                            // A row is formatted only for samples that pass the thinning test. The
                            // time and voltage values above are still computed for every sample.
                            switch (jobFileSettings.FileFormatEnumeration)
                            {
                                case (int)jobFileFormat.csv:

                                    switch (jobFileSettings.timeFormatEnumeration)
                                    {
                                        case (int)jobTimeFormat.seconds:
                                            // Elapsed time always uses eight decimals, whatever
                                            // decimalPlaces says. For example, 1.5 is written as
                                            // "1.50000000".
                                            outputLineData = String.Format("{0:F8}", outputTimeUnits) + dsvDelimeter;
                                            break;

                                        case (int)jobTimeFormat.realTime:
                                            // Real time is jobStartTime plus the raw seconds, not
                                            // the converted units, formatted with
                                            // standardLongDateFormat. A timestamp of 90 then shows
                                            // a date-time 1.5 minutes after the start, even when
                                            // the file's units are hours.
                                            outputLineData = myJob.jobStartTime.AddSeconds(double.IsNaN(currSample.timeStamp_Seconds) ? 0 : currSample.timeStamp_Seconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + dsvDelimeter;
                                            break;

                                        case (int)jobTimeFormat.realTimeAndSeconds:
                                            outputLineData = myJob.jobStartTime.AddSeconds(double.IsNaN(currSample.timeStamp_Seconds) ? 0 : currSample.timeStamp_Seconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + dsvDelimeter;
                                            outputLineData += String.Format("{0:F8}", outputTimeUnits) + dsvDelimeter;
                                            break;

                                        default:
                                            outputLineData = String.Format("{0:F8}", outputTimeUnits) + dsvDelimeter;
                                            break;
                                    }

                                    // The voltage format string is built at run time. With
                                    // decimalPlaces = 3 it is "{0:F3}", and 12.34567 is written as
                                    // "12.346". String.Format without a provider uses the current
                                    // culture, so the decimal separator follows it.
                                    outputLineData += String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", outputVoltage);

                                    break;

                                case (int)jobFileFormat.dsvOld:
                                    switch (jobFileSettings.timeFormatEnumeration)
                                    {
                                        case (int)jobTimeFormat.seconds:
                                            // In dsvOld each value is followed by a fixed run of
                                            // spaces. The run is ten after an elapsed time, six
                                            // after a real time, and five after the date in the
                                            // combined form.
                                            outputLineData = String.Format("{0:F8}", outputTimeUnits) + "          ";
                                            break;

                                        case (int)jobTimeFormat.realTime:
                                            outputLineData = myJob.jobStartTime.AddSeconds(double.IsNaN(currSample.timeStamp_Seconds) ? 0 : currSample.timeStamp_Seconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + "      ";
                                            break;

                                        case (int)jobTimeFormat.realTimeAndSeconds:
                                            outputLineData = myJob.jobStartTime.AddSeconds(double.IsNaN(currSample.timeStamp_Seconds) ? 0 : currSample.timeStamp_Seconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + "     ";
                                            outputLineData += String.Format("{0:F8}", outputTimeUnits) + "      ";
                                            break;

                                        default:
                                            outputLineData = String.Format("{0:F8}", outputTimeUnits) + "          ";
                                            break;
                                    }

                                    outputLineData += String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", outputVoltage);

                                    break;

                                default:
                                    switch (jobFileSettings.timeFormatEnumeration)
                                    {
                                        case (int)jobTimeFormat.seconds:

                                            // Values below 1,000,000 get two tabs and larger ones
                                            // get one. For example, 999999.5 gives the
                                            // 15-character "999999.50000000" followed by two tabs,
                                            // while 1000000 gives the 16-character
                                            // "1000000.00000000" followed by one.
                                            if (outputTimeUnits < 1000000.0)
                                            {
                                                outputLineData = String.Format("{0:F8}", outputTimeUnits) + Convert.ToChar(9) + Convert.ToChar(9);
                                            }
                                            else
                                            {
                                                outputLineData = String.Format("{0:F8}", outputTimeUnits) + Convert.ToChar(9);
                                            }

                                            break;

                                        case (int)jobTimeFormat.realTime:
                                            // In the tab layout a real-time value is followed by
                                            // two tabs, whatever its length.
                                            outputLineData = myJob.jobStartTime.AddSeconds(double.IsNaN(currSample.timeStamp_Seconds) ? 0 : currSample.timeStamp_Seconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + Convert.ToChar(9) + Convert.ToChar(9);
                                            break;

                                        case (int)jobTimeFormat.realTimeAndSeconds:
                                            outputLineData = myJob.jobStartTime.AddSeconds(double.IsNaN(currSample.timeStamp_Seconds) ? 0 : currSample.timeStamp_Seconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + Convert.ToChar(9) + Convert.ToChar(9);

                                            // The elapsed column after the date follows the same
                                            // one-or-two-tab rule as the elapsed-only case.
                                            if (outputTimeUnits < 1000000.0)
                                            {
                                                outputLineData += String.Format("{0:F8}", outputTimeUnits) + Convert.ToChar(9) + Convert.ToChar(9);
                                            }
                                            else
                                            {
                                                outputLineData += String.Format("{0:F8}", outputTimeUnits) + Convert.ToChar(9);
                                            }

                                            break;

                                        default:
                                            // This is the default time format in the tab layout.
                                            // It behaves exactly like the seconds case.
                                            if (outputTimeUnits < 1000000.0)
                                            {
                                                outputLineData = String.Format("{0:F8}", outputTimeUnits) + Convert.ToChar(9) + Convert.ToChar(9);
                                            }
                                            else
                                            {
                                                outputLineData = String.Format("{0:F8}", outputTimeUnits) + Convert.ToChar(9);
                                            }
                                            break;

                                    }

                                    // The voltage is the last column in every layout, so no
                                    // separator follows it.
                                    outputLineData += String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", outputVoltage);

                                    break;
                            }

                            // 3rd: Write the line to the file
                            if (jobFileSettings.enableTimeFilter == true)
                            {
                                // The filter works on whole raw seconds, not on the converted time
                                // units, and the cast truncates toward zero. With secondsFilter =
                                // 60 and secondsFilterTolerance = 2, a timestamp of 121.7 gives 1
                                // and is kept, 178 gives 58 and is kept, and 150 gives 30 and is
                                // skipped. A negative timestamp gives a negative remainder and
                                // fails both ranges. A zero secondsFilter throws here, and the
                                // outer catch then ends the write and rethrows.
                                secondsPastMark = (int)currSample.timeStamp_Seconds % jobFileSettings.secondsFilter;

                                // When secondsFilterTolerance is at least half of secondsFilter,
                                // the two ranges cover every remainder. With 60 and 30, the first
                                // range keeps 0 to 30 and the second keeps 30 to 59, so nothing
                                // non-negative is dropped.
                                if ((secondsPastMark >= 0 && secondsPastMark <= jobFileSettings.secondsFilterTolerance) || (secondsPastMark >= (jobFileSettings.secondsFilter - jobFileSettings.secondsFilterTolerance) && secondsPastMark < jobFileSettings.secondsFilter))
                                {
                                    // A row must pass both the thinning test and this filter to be
                                    // written. Rows that fail are dropped, not written as blanks.
                                    if (applyEncoding)
                                    {
                                        sw.WriteLine(encodeBase64(outputLineData));
                                    }
                                    else
                                    {
                                        sw.WriteLine(outputLineData);
                                    }
                                }
                            }
                            else
                            {
                                // With the filter off, every row that passed the thinning test is
                                // written.
                                if (applyEncoding)
                                {
                                    sw.WriteLine(encodeBase64(outputLineData));
                                }
                                else
                                {
                                    sw.WriteLine(outputLineData);
                                }
                            }

                        }

                    }
                }
                finally
                {
                    // Disposing the writer flushes buffered lines and closes the file, so the file
                    // is complete and unlocked once the method returns or throws.
                    if (sw != null) ((IDisposable)sw).Dispose();
                }
            }
            catch
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }

        }

        /// <summary>
        /// Prepares a sampling data file, which has a file-information header and then two column
        /// heading lines. The columns depend on the two flags. Both set gives pressure,
        /// temperature, raw P and raw T; only samplingRawCounts gives raw P and raw T; only
        /// samplingRealCounts gives pressure and temperature. Neither set leaves only the time
        /// heading on the first line and an empty second line. Data rows are not written here.
        /// </summary>
        protected virtual void writeDataSampleFileHeader(String dataSamplingFilename, calibrationObject samplingCalibrationInfo, DateTime startTime, dataFileSettings dataFileSettings, Boolean samplingRawCounts, Boolean samplingRealCounts)
        {
            String firstHeaderLine = "";
            String secondHeaderLine = "";
            // Holds the time-unit text for the second line. In the dsvOld seconds, realTime and
            // combined cases it already includes the leading spaces and the opening parenthesis,
            // so those lines are built without adding "(" in front.
            String csvSampleUnits = "";

            if (dataFileSettings.FileFormatEnumeration == (int)jobFileFormat.dsvOld)
            {
                // The calibration object is passed on to the header writer here, unlike in
                // writeJobFileVoltage. Encoding is always false, and the two heading lines below
                // are also written unencoded.
                writeDataFileHeaderInformation_Old(dataSamplingFilename, startTime, dataFileSettings, samplingCalibrationInfo, true, false, false);
            }
            else
            {
                writeDataFileHeaderInformation_Modern(dataSamplingFilename, startTime, dataFileSettings, samplingCalibrationInfo, true, false, false);
            }


            // The file is opened in append mode after the header writer has run, so the headings
            // follow the file information.
            StreamWriter sw = File.AppendText(dataSamplingFilename);
            try
            {
                switch (dataFileSettings.FileFormatEnumeration)
                {
                    // In csv each Time heading already ends with dsvDelimeter, so the measurement
                    // column names are appended directly after it.
                    case (int)jobFileFormat.csv:

                        switch (dataFileSettings.timeFormatEnumeration)
                        {
                            case (int)jobTimeFormat.seconds:
                                firstHeaderLine = Gateway.languageResource.str_Time + dsvDelimeter;
                                csvSampleUnits = dataFileSettings.TimeUnits;
                                break;

                            case (int)jobTimeFormat.realTime:
                                firstHeaderLine = Gateway.languageResource.str_Time + dsvDelimeter;
                                csvSampleUnits = Gateway.languageResource.str_RealTime;
                                break;

                            case (int)jobTimeFormat.realTimeAndSeconds:
                                firstHeaderLine = Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Time + dsvDelimeter;
                                csvSampleUnits = Gateway.languageResource.str_RealTime + ")" + dsvDelimeter + "(" + dataFileSettings.TimeUnits;
                                break;

                            default:
                                firstHeaderLine = Gateway.languageResource.str_Time + dsvDelimeter;
                                csvSampleUnits = dataFileSettings.TimeUnits;
                                break;
                        }

                        // Both flags are checked first. If only one is set, raw counts is tested
                        // before real counts, and with neither set no columns are added.
                        if (samplingRawCounts && samplingRealCounts)
                        {
                            firstHeaderLine = firstHeaderLine + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature + dsvDelimeter + Gateway.languageResource.str_RawP + dsvDelimeter + Gateway.languageResource.str_RawT;
                            // The units line lists time units, then PressureUnits and
                            // TemperatureUnits, then the counts label twice for the two raw
                            // columns. This is the same order as the names on the first line.
                            secondHeaderLine = "(" + csvSampleUnits + ")" + dsvDelimeter + "(" + dataFileSettings.PressureUnits + ")" + dsvDelimeter + "(" + dataFileSettings.TemperatureUnits + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_Counts + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_Counts + ")";
                        }
                        else
                        {
                            if (samplingRawCounts)
                            {
                                firstHeaderLine = firstHeaderLine + Gateway.languageResource.str_RawP + dsvDelimeter + Gateway.languageResource.str_RawT;
                                secondHeaderLine = "(" + csvSampleUnits + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_Counts + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_Counts + ")";
                            }
                            else if (samplingRealCounts)
                            {
                                firstHeaderLine = firstHeaderLine + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature;
                                secondHeaderLine = "(" + csvSampleUnits + ")" + dsvDelimeter + "(" + dataFileSettings.PressureUnits + ")" + dsvDelimeter + "(" + dataFileSettings.TemperatureUnits + ")";
                            }
                        }

                        break;

                    // dsvOld aligns columns with fixed runs of spaces, nine between measurement
                    // names. The unit entries use their own spacing.
                    case (int)jobFileFormat.dsvOld:
                        switch (dataFileSettings.timeFormatEnumeration)
                        {
                            case (int)jobTimeFormat.seconds:
                                firstHeaderLine = "    " + Gateway.languageResource.str_Time + "            ";
                                csvSampleUnits = "    (" + dataFileSettings.TimeUnits;
                                break;

                            case (int)jobTimeFormat.realTime:
                                firstHeaderLine = "    " + Gateway.languageResource.str_Time + "                ";
                                csvSampleUnits = "    (" + Gateway.languageResource.str_RealTime;
                                break;

                            case (int)jobTimeFormat.realTimeAndSeconds:
                                firstHeaderLine = "    " + Gateway.languageResource.str_Time + "                " + Gateway.languageResource.str_Time + "            ";
                                csvSampleUnits = "    (" + Gateway.languageResource.str_RealTime + ")         (" + dataFileSettings.TimeUnits;
                                break;

                            default:
                                firstHeaderLine = "  " + Gateway.languageResource.str_Time + "       ";
                                csvSampleUnits = dataFileSettings.TimeUnits;
                                break;
                        }

                        if (samplingRawCounts && samplingRealCounts)
                        {
                            firstHeaderLine = firstHeaderLine + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature + "         " + Gateway.languageResource.str_RawP + "         " + Gateway.languageResource.str_RawT;
                            // csvSampleUnits supplies the leading spaces and opening parenthesis,
                            // so this line starts directly with it and closes it with ")".
                            secondHeaderLine = csvSampleUnits + ")         (" + dataFileSettings.PressureUnits + ")           (" + dataFileSettings.TemperatureUnits + ")           (" + Gateway.languageResource.str_Counts + ")     (" + Gateway.languageResource.str_Counts + ")";
                        }
                        else
                        {
                            if (samplingRawCounts)
                            {
                                firstHeaderLine = firstHeaderLine + Gateway.languageResource.str_RawP + "         " + Gateway.languageResource.str_RawT;
                                secondHeaderLine = csvSampleUnits + ")         (" + Gateway.languageResource.str_Counts + ")     (" + Gateway.languageResource.str_Counts + ")";
                            }
                            else if (samplingRealCounts)
                            {
                                firstHeaderLine = firstHeaderLine + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature;
                                secondHeaderLine = csvSampleUnits + ")         (" + dataFileSettings.PressureUnits + ")           (" + dataFileSettings.TemperatureUnits + ")";
                            }
                        }

                        break;

                    // Any file format other than csv and dsvOld uses tabs. The number of tabs
                    // varies per column rather than being a single separator.
                    default:
                        switch (dataFileSettings.timeFormatEnumeration)
                        {
                            case (int)jobTimeFormat.seconds:
                                firstHeaderLine = Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9);
                                csvSampleUnits = dataFileSettings.TimeUnits;
                                break;

                            case (int)jobTimeFormat.realTime:
                                firstHeaderLine = Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9);
                                csvSampleUnits = Gateway.languageResource.str_RealTime;
                                break;

                            case (int)jobTimeFormat.realTimeAndSeconds:
                                firstHeaderLine = Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9);
                                csvSampleUnits = Gateway.languageResource.str_RealTime + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + dataFileSettings.TimeUnits;
                                break;

                            default:
                                firstHeaderLine = Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9);
                                csvSampleUnits = dataFileSettings.TimeUnits;
                                break;
                        }

                        if (samplingRawCounts && samplingRealCounts)
                        {
                            // Temperature is followed by two tabs and raw P by three, matching the
                            // tab counts used in the units line below.
                            firstHeaderLine = firstHeaderLine + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Gateway.languageResource.str_Temperature + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_RawP + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_RawT;
                            secondHeaderLine = "(" + csvSampleUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + dataFileSettings.PressureUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + "(" + dataFileSettings.TemperatureUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + "(" + Gateway.languageResource.str_Counts + ")" + Convert.ToChar(9) + Convert.ToChar(9) + "(" + Gateway.languageResource.str_Counts + ")";
                        }
                        else
                        {
                            if (samplingRawCounts)
                            {
                                firstHeaderLine = firstHeaderLine + Gateway.languageResource.str_RawP + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_RawT;
                                secondHeaderLine = "(" + csvSampleUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + Gateway.languageResource.str_Counts + ")" + Convert.ToChar(9) + Convert.ToChar(9) + "(" + Gateway.languageResource.str_Counts + ")";
                            }
                            else if (samplingRealCounts)
                            {
                                firstHeaderLine = firstHeaderLine + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Temperature;
                                secondHeaderLine = "(" + csvSampleUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + dataFileSettings.PressureUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + dataFileSettings.TemperatureUnits + ")";
                            }
                        }

                        break;

                }

                // Both lines are always written, even when the second is empty because neither
                // flag was set.
                sw.WriteLine(firstHeaderLine);
                sw.WriteLine(secondHeaderLine);

            }
            finally
            {
                // Disposing flushes and closes the file, so callers can write data rows to it
                // afterwards.
                if (sw != null) ((IDisposable)sw).Dispose();
            }
        }

    }
}
