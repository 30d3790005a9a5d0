/*
 * Writes a job's pressure and temperature samples to a text file in one of three layouts chosen by
 * FileFormatEnumeration: 2 puts dsvDelimeter between columns, 3 pads columns with spaces, and any
 * other value separates them with tab characters. The calibrated writer first calls a header
 * writer (the old one for layout 3, the modern one otherwise), then appends column titles and a
 * units row, then one row per sample. The raw writer appends only sample rows, holding the raw
 * readings. Both writers scale each timestamp to the configured time unit and can add a wall-clock
 * column taken from the job start. They can drop rows that fall outside a periodic time window,
 * and when applyEncoding is set they write each line as Base64 of its UTF-8 bytes, which
 * decodeBase64 turns back into text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Gateway.Device_Classes.Memory_Tools;

namespace Gateway.Device_Classes.Memory_Tools
{
    public partial class genericMemoryTool
    {
        /// <summary>
        /// Writes one calibrated job file in three stages. It builds the unit label and the two
        /// heading rows in memory. It calls the header writer with the file name before this method
        /// opens the file itself. It then opens the file for appending and writes the headings,
        /// followed by one row per sample. The value of calibrationInfo reaches only the header
        /// writer; the sample rows use each sample's realPressure and realTemperature as they are.
        /// </summary>
        protected virtual void writeJobFileReal(job myJob, String filename, List<sample> samples, calibrationObject calibrationInfo, dataFileSettings jobFileSettings, Boolean applyEncoding)
        {
            // Holds only the two heading rows. Sample rows go straight to the file and are never
            // buffered here.
            List<string> lines = new List<string>();
            // Declared outside the loop and reassigned for every sample, so no value carries over
            // from one row to the next.
            double realTemp = 0, realpres = 0, seconds;
            // Any exception ends writing and is passed on to the caller. The using block still
            // closes the file, keeping the lines written so far.
            try
            {
                // Later wrapped in "(" and ")" to form the time part of the units row.
                string timeUnits = "";
                string outputLine = "";
                int filterInterval = 0;
                // For timeFormatEnumeration 2 the label opens with the real-time title and closes
                // its own bracket. It then opens a second bracket for the configured units, using
                // the same separator as the layout. With a "," delimiter the units row therefore
                // starts "(" + real-time title + "),(" + units + ")", giving one bracketed label
                // for each of the two time columns.
                switch (jobFileSettings.timeFormatEnumeration)
                {
                    case 0: timeUnits = jobFileSettings.TimeUnits; break;
                    case 1: timeUnits = languageResource.str_RealTime; break;
                    case 2: switch (jobFileSettings.FileFormatEnumeration)
                        {
                            case 2: timeUnits = languageResource.str_RealTime + ")" + dsvDelimeter + "(" + jobFileSettings.TimeUnits; break;
                            case 3: timeUnits = languageResource.str_RealTime + ")         (" + jobFileSettings.TimeUnits; break;
                            // Three tab characters keep the two bracketed labels apart in the tab
                            // layout. This matches the three tabs that follow the units label in
                            // the default units row.
                            default: timeUnits = languageResource.str_RealTime + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + jobFileSettings.TimeUnits ; break;
                        }
                        break;
                    default: timeUnits = jobFileSettings.TimeUnits; break;
                } 
                // The header writer receives the job start time and the file name, so it must run
                // before the StreamWriter below opens the same file.
                switch (jobFileSettings.FileFormatEnumeration)
                {
                    //HEADING INFO
                    case (3): writeDataFileHeaderInformation_Old(filename, myJob.jobStartTime, jobFileSettings, calibrationInfo, true, true, applyEncoding); break;
                    default: writeDataFileHeaderInformation_Modern(filename, myJob.jobStartTime, jobFileSettings, calibrationInfo, true, true, applyEncoding); break;
                }

                // These titles must match the data columns built in the sample loop. If a column
                // is added there, the titles and the units row here need the same change.
                switch (jobFileSettings.FileFormatEnumeration)
                {
                    case 2:
                        switch (jobFileSettings.timeFormatEnumeration)
                        {
                            case 0: lines.Add(languageResource.str_Time + dsvDelimeter + languageResource.str_Pressure + dsvDelimeter + languageResource.str_Temperature);
                                break;
                            case 1: lines.Add(languageResource.str_Time + dsvDelimeter + languageResource.str_Pressure + dsvDelimeter + languageResource.str_Temperature);
                                break;
                            // Time format 2 writes two time columns, wall clock and then elapsed,
                            // so the Time title appears twice.
                            case 2: lines.Add(languageResource.str_Time + dsvDelimeter + languageResource.str_Time + dsvDelimeter + languageResource.str_Pressure + dsvDelimeter + languageResource.str_Temperature);
                                break;
                            default: lines.Add(languageResource.str_Time + dsvDelimeter + languageResource.str_Pressure + dsvDelimeter + languageResource.str_Temperature);
                                break;
                        }
                        // Layout 2 units row. For time format 2, timeUnits already holds both
                        // bracketed labels, so this single concatenation still yields four
                        // columns.
                        lines.Add("(" + timeUnits + ")" + dsvDelimeter + "(" + jobFileSettings.PressureUnits + ")" + dsvDelimeter + "(" + jobFileSettings.TemperatureUnits + ")");
                        break;
                    case 3:
                        switch (jobFileSettings.timeFormatEnumeration)
                        {
                            case 0: lines.Add("    " + languageResource.str_Time + "            " + languageResource.str_Pressure + "         " + languageResource.str_Temperature);
                                break;
                            // The real-time and combined formats put four more spaces after the
                            // Time title than the elapsed-only format does.
                            case 1: lines.Add("    " + languageResource.str_Time + "                " + languageResource.str_Pressure + "         " + languageResource.str_Temperature); 
                                break;
                            case 2: lines.Add("    " + languageResource.str_Time + "                " + languageResource.str_Time + "            " + languageResource.str_Pressure + "         " + languageResource.str_Temperature);
                                break;
                            default: lines.Add("    " + languageResource.str_Time + "            " + languageResource.str_Pressure + "         " + languageResource.str_Temperature);
                                break;
                        }
                        lines.Add("    (" + timeUnits + ")         (" + jobFileSettings.PressureUnits + ")           (" + jobFileSettings.TemperatureUnits + ")");
                        break;
                    default : 
                        switch (jobFileSettings.timeFormatEnumeration)
                        {
                            // For elapsed time only, three tabs follow the Time title. The
                            // real-time formats below use four tabs.
                            case 0: lines.Add(languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + languageResource.str_Pressure + Convert.ToChar(9) + languageResource.str_Temperature);
                                break;
                            case 1: lines.Add(languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + languageResource.str_Pressure + Convert.ToChar(9) + languageResource.str_Temperature);
                                break;
                            case 2: lines.Add(languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + languageResource.str_Pressure + Convert.ToChar(9) + languageResource.str_Temperature);
                                break;
                            default: lines.Add(languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + languageResource.str_Pressure + Convert.ToChar(9) + languageResource.str_Temperature);
                                break;
                        }
                        // Units row for the tab layout. Two tabs follow the pressure units, and
                        // the temperature units end the line.
                        lines.Add("(" + timeUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + jobFileSettings.PressureUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + "(" + jobFileSettings.TemperatureUnits + ")");
                        break;
                }
                // AppendText creates the file if it is missing and writes UTF-8 at its end. Header
                // text already written by the header writer therefore stays ahead of these lines.
                using (System.IO.StreamWriter file = System.IO.File.AppendText(filename))
                {
                    for (int x = 0; x < lines.Count; x++)
                    {
                        // Each line is encoded by itself, so a reader has to split on line breaks
                        // first and then decode each line with decodeBase64.
                        if (applyEncoding) { file.WriteLine(encodeBase64(lines[x])); }
                        else { file.WriteLine(lines[x]); }
                    }

                    // An empty sample list leaves a file that holds only the header and the two
                    // heading rows.
                    foreach (sample mySample in samples)
                    {
                        outputLine = "";
                        // A NaN timestamp prints as 0 elapsed time, and as the job start time in
                        // the real-time columns.
                        if (Double.IsNaN(mySample.timeStamp_Seconds))
                        {
                            seconds = 0;
                        }
                        else
                        {
                            // Despite its name, seconds holds the timestamp in the configured
                            // unit. For example, 5400 s becomes 1.5 with unit 0 (hours), 90 with
                            // unit 1 (minutes), 5400 with unit 2 (seconds) and 0.0625 with unit 3
                            // (days). Any unlisted enumeration falls back to hours.
                            switch (jobFileSettings.TimeUnitsEnumeration)
                            {
                                case (0): seconds = (mySample.timeStamp_Seconds / 3600); break;
                                case (1): seconds = (mySample.timeStamp_Seconds / 60); break;
                                case (2): seconds = (mySample.timeStamp_Seconds); break;
                                // The numerator is a double, so the integer 86400 divisor still
                                // gives a fractional result.
                                case (3): seconds = (mySample.timeStamp_Seconds / (24 * 3600)); break;
                                default: seconds = (mySample.timeStamp_Seconds / 3600); break;
                            }
                        }
                        // A NaN pressure or temperature is written as 0, so in the file it looks
                        // like a real zero reading.
                        if (Double.IsNaN(mySample.realPressure))
                        {
                            realpres = 0;
                        }
                        else
                        {
                            realpres = mySample.realPressure;
                        }
                        if (Double.IsNaN(mySample.realTemperature))
                        {
                            realTemp = 0;
                        }
                        else
                        {
                            realTemp = mySample.realTemperature;
                        }
                        switch (jobFileSettings.FileFormatEnumeration)
                        {
                            case 2:
                                switch (jobFileSettings.timeFormatEnumeration)
                                {
                                    // F8 always prints eight decimals, so 1.5 becomes
                                    // "1.50000000". string.Format uses the current culture's
                                    // decimal separator here.
                                    case 0: outputLine = string.Format("{0:F8}", seconds) + dsvDelimeter; break;
                                    // The wall-clock column adds the unscaled timestamp in seconds
                                    // to jobStartTime, whatever TimeUnitsEnumeration is set to. It
                                    // is then formatted with
                                    // deviceResource.standardLongDateFormat.
                                    case 1: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + dsvDelimeter; break;
                                    case 2: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + dsvDelimeter; 
                                        outputLine = outputLine + string.Format("{0:F8}", seconds) + dsvDelimeter; break;
                                    default: outputLine = string.Format("{0:F8}", seconds) + dsvDelimeter; break;
                                }
                                // The precision is built into the format string. A decimalPlaces
                                // of 3 gives "{0:F3}", so a pressure of 101.3254 prints as
                                // "101.325".
                                outputLine = outputLine + string.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realpres) + dsvDelimeter;
                                outputLine = outputLine + string.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realTemp);
                                break;
                            case 3:
                                switch (jobFileSettings.timeFormatEnumeration)
                                {
                                    // Layout 3 pads with fixed runs of spaces, so columns line up
                                    // only while the values keep similar widths.
                                    case 0: outputLine = string.Format("{0:F8}", seconds) + "          "; break;
                                    case 1: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + "      "; break;
                                    case 2: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + "     ";
                                        outputLine = outputLine + string.Format("{0:F8}", seconds) + "      "; break;
                                    default: outputLine = string.Format("{0:F8}", seconds) + "          "; break;
                                }
                                outputLine = outputLine + string.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realpres) + "      ";
                                outputLine = outputLine + string.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realTemp);
                                break;
                            default: 
                                switch (jobFileSettings.timeFormatEnumeration)
                                {
                                    // Values below 1,000,000 are followed by two tabs and larger
                                    // ones by one. For example, 1.5 prints "1.50000000" plus two
                                    // tabs, while 1500000 prints "1500000.00000000" plus one tab.
                                    case 0: if (seconds < 1000000)
                                        { outputLine = string.Format("{0:F8}", seconds) + Convert.ToChar(9) + Convert.ToChar(9); }
                                        else { outputLine = string.Format("{0:F8}", seconds) + Convert.ToChar(9); }
                                        break;
                                    // The real-time column is always followed by two tabs,
                                    // whatever the width of the formatted date.
                                    case 1: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + Convert.ToChar(9) + Convert.ToChar(9); break;
                                    case 2: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + Convert.ToChar(9) + Convert.ToChar(9);
                                        if (seconds < 1000000)
                                        { outputLine = outputLine + string.Format("{0:F8}", seconds) + Convert.ToChar(9) + Convert.ToChar(9); }
                                        else { outputLine = outputLine + string.Format("{0:F8}", seconds) + Convert.ToChar(9); }
                                        break;
                                    default: if (seconds < 1000000)
                                        { outputLine = string.Format("{0:F8}", seconds) + Convert.ToChar(9) + Convert.ToChar(9); }
                                        else { outputLine = string.Format("{0:F8}", seconds) + Convert.ToChar(9); }
                                        break;
                                }
                                // A pressure strictly between -100 and 1000 gets two tabs, and any
                                // other value gets one. For example, 999.9 gets two tabs, while
                                // exactly 1000 or -100 gets one. The non-short-circuit & gives the
                                // same result as && here because both sides are plain comparisons.
                                if (realpres < 1000 & realpres > -100) 
                                { outputLine = outputLine + string.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realpres) + Convert.ToChar(9) + Convert.ToChar(9); }
                                else { outputLine = outputLine + string.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realpres) + Convert.ToChar(9); }
                                // Temperature is the last column and gets no padding after it.
                                outputLine = outputLine + string.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realTemp);
                                break;
                        }
                        // The row has already been formatted when the filter runs. The filter only
                        // decides whether that row is written.
                        if (jobFileSettings.enableTimeFilter)
                        {
                            // The cast truncates the timestamp to whole seconds before the modulo.
                            // A secondsFilter of 0 throws DivideByZeroException, which stops the
                            // remaining rows and reaches the caller; lines already written stay in
                            // the file.
                            filterInterval = (int)mySample.timeStamp_Seconds % jobFileSettings.secondsFilter;
                            // && binds tighter than ||, so two windows pass: a remainder from 0 to
                            // the tolerance, and a remainder from secondsFilter minus the
                            // tolerance up to secondsFilter minus 1. With a filter of 60 and a
                            // tolerance of 2, 3601.7 s gives 1 and is kept, 3630 gives 30 and is
                            // dropped, and 3658 gives 58 and is kept. A negative timestamp of -1 s
                            // or less leaves a negative remainder and is dropped. A tolerance of
                            // at least secondsFilter keeps every non-negative row.
                            if (filterInterval >= 0 && filterInterval <= jobFileSettings.secondsFilterTolerance || filterInterval >= (jobFileSettings.secondsFilter - jobFileSettings.secondsFilterTolerance) && filterInterval < jobFileSettings.secondsFilter)
                            {
                                if (applyEncoding) { file.WriteLine(encodeBase64(outputLine)); }
                                else { file.WriteLine(outputLine); }
                            }
                        }
                        else
                        {
                            if (applyEncoding) { file.WriteLine(encodeBase64(outputLine)); }
                            else { file.WriteLine(outputLine); }
                        }
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Appends raw sample rows to the file with no header, titles or units row. Pressure and
        /// temperature come from rawPressure and rawTemperature, while the time columns and
        /// filtering follow the same rules as the calibrated writer. Any exception leaves the rows
        /// written so far in the file, because the using block closes the writer on the way out.
        /// </summary>
        protected virtual void writeJobFileRaw_Data(job myJob, String filename, List<sample> samples, dataFileSettings jobFileSettings, Boolean applyEncoding)
        {
            try
            {
                // The true argument opens the file in append mode and creates it if it does not
                // exist. Whatever the file already holds is kept ahead of these rows.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(filename, true))
                {
                    string outputLine = "";
                    double seconds = 0;
                    int filterInterval;
                    foreach (sample mySample in samples)
                    {
                        outputLine = "";
                        // A NaN timestamp prints as 0 elapsed time, and as the job start time in
                        // the real-time columns.
                        if (Double.IsNaN(mySample.timeStamp_Seconds)) { seconds = 0; }
                        else
                        {
                            // Same time conversion as the calibrated writer. For example, 7200 s
                            // becomes 2 in hours, 120 in minutes or about 0.0833 in days.
                            switch (jobFileSettings.TimeUnitsEnumeration)
                            {
                                case (0): seconds = (mySample.timeStamp_Seconds / 3600); break;
                                case (1): seconds = (mySample.timeStamp_Seconds / 60); break;
                                case (2): seconds = (mySample.timeStamp_Seconds); break;
                                case (3): seconds = (mySample.timeStamp_Seconds / (24 * 3600)); break;
                                default: seconds = (mySample.timeStamp_Seconds / 3600); break;
                            }
                        }
                        switch (jobFileSettings.FileFormatEnumeration)
                        {
                            case 2:
                                switch (jobFileSettings.timeFormatEnumeration)
                                {
                                    case 0: outputLine = string.Format("{0:F8}", seconds) + dsvDelimeter; break;
                                    case 1: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + dsvDelimeter; break;
                                    case 2: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + dsvDelimeter; 
                                        outputLine = outputLine + string.Format("{0:F8}", seconds) + dsvDelimeter; break;
                                    default: outputLine = string.Format("{0:F8}", seconds) + dsvDelimeter; break;
                                }
                                // F0 prints the raw reading with no decimal places and rounds any
                                // fractional part, so 12345.6 prints "12346".
                                outputLine = outputLine + string.Format("{0:F0}", mySample.rawPressure) + dsvDelimeter;
                                outputLine = outputLine + string.Format("{0:F0}", mySample.rawTemperature) ;
                                break;
                            case 3:
                                switch (jobFileSettings.timeFormatEnumeration)
                                {
                                    case 0: outputLine = string.Format("{0:F8}", seconds) + "          "; break;
                                    case 1: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + "      "; break;
                                    case 2: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + "     "; 
                                        outputLine = outputLine + string.Format("{0:F8}", seconds) + "      "; break;
                                    default: outputLine = string.Format("{0:F8}", seconds) + "          "; break;
                                }
                                // Layout 3 puts six spaces between raw pressure and raw
                                // temperature.
                                outputLine = outputLine + string.Format("{0:F0}", mySample.rawPressure) + "      ";
                                outputLine = outputLine + string.Format("{0:F0}", mySample.rawTemperature);
                                break;
                            default: 
                                switch (jobFileSettings.timeFormatEnumeration)
                                {
                                    case 0: if (seconds < 1000000)
                                        { outputLine = string.Format("{0:F8}", seconds) + Convert.ToChar(9) + Convert.ToChar(9); }
                                        else { outputLine = string.Format("{0:F8}", seconds) + Convert.ToChar(9); }
                                        break;
                                    case 1: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + Convert.ToChar(9) + Convert.ToChar(9); break;
                                    case 2: outputLine = myJob.jobStartTime.AddSeconds(Double.IsNaN(mySample.timeStamp_Seconds) ? 0 : mySample.timeStamp_Seconds).ToString(deviceResource.standardLongDateFormat) + Convert.ToChar(9) + Convert.ToChar(9);
                                        if (seconds < 1000000)
                                        { outputLine = outputLine + string.Format("{0:F8}", seconds) + Convert.ToChar(9) + Convert.ToChar(9); }
                                        else { outputLine = outputLine + string.Format("{0:F8}", seconds) + Convert.ToChar(9); }
                                        break;
                                    default: if (seconds < 1000000)
                                        { outputLine = string.Format("{0:F8}", seconds) + Convert.ToChar(9) + Convert.ToChar(9); }
                                        else { outputLine = string.Format("{0:F8}", seconds) + Convert.ToChar(9); }
                                        break;
                                }
                                // Raw pressure below 10,000,000 gets two tabs and larger values
                                // get one. The cut-off is much higher than the calibrated writer's
                                // because raw readings are printed as whole numbers.
                                if (mySample.rawPressure < 10000000) 
                                { outputLine = outputLine + string.Format("{0:F0}", mySample.rawPressure) + Convert.ToChar(9) + Convert.ToChar(9); }
                                else { outputLine = outputLine + string.Format("{0:F0}", mySample.rawPressure) + Convert.ToChar(9); }
                                // Raw temperature ends the row with no padding after it.
                                outputLine = outputLine + string.Format("{0:F0}", mySample.rawTemperature);
                                break;
                        }
                        if (jobFileSettings.enableTimeFilter)
                        {
                            // Same filter as the calibrated writer. The timestamp is truncated to
                            // whole seconds, and a secondsFilter of 0 throws, which ends the
                            // remaining rows and reaches the caller.
                            filterInterval = (int)mySample.timeStamp_Seconds % jobFileSettings.secondsFilter;
                            if (filterInterval >= 0 && filterInterval <= jobFileSettings.secondsFilterTolerance || filterInterval >= (jobFileSettings.secondsFilter - jobFileSettings.secondsFilterTolerance) && filterInterval < jobFileSettings.secondsFilter)
                            {
                                if (applyEncoding) { file.WriteLine(encodeBase64(outputLine)); }
                                else { file.WriteLine(outputLine); }
                            }
                        }
                        else
                        {
                            if (applyEncoding) { file.WriteLine(encodeBase64(outputLine)); }
                            else { file.WriteLine(outputLine); }
                        }
                    }
                }
            }
            catch { throw; }
        }
        /// <summary>
        /// Encodes the text's UTF-8 bytes as Base64. For example, "AB" becomes "QUI=". Non-ASCII
        /// characters take more than one byte each, so the output grows faster for them. A null
        /// argument throws from GetBytes.
        /// </summary>
        protected String encodeBase64(String plainText)
        {
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }
        /// <summary>
        /// Reverses encodeBase64 for a single line. Text that is not valid Base64 throws
        /// FormatException, and byte sequences that are not valid UTF-8 decode to replacement
        /// characters rather than throwing.
        /// </summary>
        protected String decodeBase64(String base64EncodedString)
        {
            byte[] base64EncodedBytes = System.Convert.FromBase64String(base64EncodedString);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
    }
}
