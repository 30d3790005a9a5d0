/*
 * Writes the column-header rows and the sample data lines of job text files in three layouts:
 * columns split by dsvDelimeter (DSV), columns padded with runs of spaces (Fixed_Offest), and
 * tab-separated columns for any other format value. The two header writers first call
 * writeDataFileHeaderInformation_Old or _Modern with the job start time. Each header writer then
 * appends a row of column names and a row of units. writeJobFileReal_Data appends one line per
 * sample, with pressure and temperature at the configured decimal places. Every method appends to
 * the named file, so a header writer must run before the data writer for the headers to sit above
 * the data.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
#endregion
namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{
    #region "writeJobFile Shared Tools"

    /// <summary>
    /// Writes the header portion of the a real file. The job(info on the job) is used to write the start time, 
    /// </summary>
    /// <param name="myJob">The job file that includes information about the job we are looking at.</param>
    /// <param name="filename">The name of the file we are writing to</param>
    /// <param name="calibrationInfo">The calibration information for the file.</param>
    /// <param name="jobFileSettings">The job file settings used to determine the format.</param>
    /// <param name="applyEncoding">Determines if encoding should be applied to the strings written.</param>
    protected virtual void writeJobFileReal_Header(job myJob, String filename, calibrationObject calibrationInfo, dataFileSettings jobFileSettings, Boolean applyEncoding)
    {
        // Builds two column-header rows (names, then units) and appends them after the header
        // block that the writeDataFileHeaderInformation call writes. Fixed_Offest gets the _Old
        // header block; every other format gets the _Modern one. Any exception is passed on to
        // the caller, and anything already appended stays in the file.
        List<string> dataFile_HeaderRows = new List<string>();
        try
        {
            // timeUnits is the text placed inside the parentheses of the time column in the units
            // row. For Both it carries a closing parenthesis, a separator and an opening
            // parenthesis of its own, so one slot yields two columns. With real-time label R,
            // units U and delimiter d, the DSV units row becomes "(R)d(U)d(P)d(T)".
            string timeUnits = "";
            // A timeFormatEnumeration value that matches no case is handled like TimeDiff. The
            // data writer and the name-row switches below do the same.
            switch (jobFileSettings.timeFormatEnumeration)
            {
                case (int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff:
                    timeUnits = jobFileSettings.TimeUnits;
                    break;
                case (int)JobFileMM_Job.Time_Format_Enumeration.RealTime:
                    timeUnits = Gateway.languageResource.str_RealTime;
                    break;
                case (int)JobFileMM_Job.Time_Format_Enumeration.Both:
                    // The separator inside the Both text must be the one the chosen layout uses,
                    // or the two time units would not line up under the two Time names in the
                    // first row.
                    switch (jobFileSettings.FileFormatEnumeration)
                    {
                        case ((int)dataFile.fileFormat_Enumeration.DSV):
                            timeUnits = Gateway.languageResource.str_RealTime + ")" + dsvDelimeter + "(" + jobFileSettings.TimeUnits;
                            break;
                        case ((int)dataFile.fileFormat_Enumeration.Fixed_Offest):
                            // Nine spaces here match the gap that the Fixed_Offest units row puts
                            // after its own time unit.
                            timeUnits = Gateway.languageResource.str_RealTime + ")         (" + jobFileSettings.TimeUnits;
                            break;
                        default:
                            // Three tabs here match the three tabs that the tab-separated units
                            // row puts after the time unit.
                            timeUnits = Gateway.languageResource.str_RealTime + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + jobFileSettings.TimeUnits;
                            break;
                    }
                    break;
                default:
                    timeUnits = jobFileSettings.TimeUnits;
                    break;
            }

            // The header block is requested before any column row is written, so it ends up above
            // the rows that are appended at the end of this method.
            switch (jobFileSettings.FileFormatEnumeration)
            {
                case ((int)dataFile.fileFormat_Enumeration.Fixed_Offest):
                    writeDataFileHeaderInformation_Old(filename, myJob.jobStartTime, jobFileSettings, calibrationInfo, true, true, applyEncoding);
                    break;
                default:
                    writeDataFileHeaderInformation_Modern(filename, myJob.jobStartTime, jobFileSettings, calibrationInfo, true, true, applyEncoding);
                    break;
            }

            // Each branch adds exactly two rows, names and then units, and the writing loop below
            // depends on that order. Any format other than DSV and Fixed_Offest takes the
            // tab-separated branch.
            switch (jobFileSettings.FileFormatEnumeration)
            {
                case ((int)dataFile.fileFormat_Enumeration.DSV):
                    switch (jobFileSettings.timeFormatEnumeration)
                    {
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff):
                            // In DSV, TimeDiff, RealTime and an unknown time format all give the
                            // same name row. Only Both adds a second Time column.
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.RealTime):
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.Both):
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature);
                            break;
                        default:
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature);
                            break;
                    }
                    // The units row always has one column more than the name row uses for time
                    // when the format is Both, because timeUnits already holds two parenthesised
                    // units.
                    dataFile_HeaderRows.Add("(" + timeUnits + ")" + dsvDelimeter + "(" + jobFileSettings.PressureUnits + ")" + dsvDelimeter + "(" + jobFileSettings.TemperatureUnits + ")");
                    break;
                case ((int)dataFile.fileFormat_Enumeration.Fixed_Offest):
                    switch (jobFileSettings.timeFormatEnumeration)
                    {
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff):
                            // Fixed_Offest columns come from literal runs of spaces, not from
                            // padding to a width. A change here needs a matching change to the
                            // space runs in writeJobFileReal_Data, or the headers drift from the
                            // data.
                            dataFile_HeaderRows.Add("    " + Gateway.languageResource.str_Time + "            " + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.RealTime):
                            // RealTime puts 16 spaces after Time where TimeDiff puts 12. The data
                            // line likewise pads a date-time with fewer spaces than an elapsed
                            // value.
                            dataFile_HeaderRows.Add("    " + Gateway.languageResource.str_Time + "                " + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.Both):
                            // For Both, the real-time Time name comes first and the elapsed Time
                            // name second. This is the same order the data writer uses for the two
                            // time values.
                            dataFile_HeaderRows.Add("    " + Gateway.languageResource.str_Time + "                " + Gateway.languageResource.str_Time + "            " + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature);
                            break;
                        default:
                            dataFile_HeaderRows.Add("    " + Gateway.languageResource.str_Time + "            " + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature);
                            break;
                    }
                    // The Fixed_Offest units row uses the same spacing for every time format. For
                    // Both, the nine spaces inside timeUnits supply the gap between the two time
                    // units.
                    dataFile_HeaderRows.Add("    (" + timeUnits + ")         (" + jobFileSettings.PressureUnits + ")           (" + jobFileSettings.TemperatureUnits + ")");
                    break;
                default:
                    switch (jobFileSettings.timeFormatEnumeration)
                    {
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff):
                            // Tab-separated name row: three tabs after Time for elapsed time, four
                            // for real time, and one tab between Pressure and Temperature.
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.RealTime):
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.Both):
                            // Both gives four tabs after the real-time name and three after the
                            // elapsed name, matching the widths used in the two single-time cases.
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Gateway.languageResource.str_Temperature);
                            break;
                        default:
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Gateway.languageResource.str_Temperature);
                            break;
                    }
                    // Pressure and temperature units are separated by two tabs here, although the
                    // name row uses a single tab between the same two columns.
                    dataFile_HeaderRows.Add("(" + timeUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + jobFileSettings.PressureUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + "(" + jobFileSettings.TemperatureUnits + ")");
                    break;   
            }

            // File.AppendText creates the file when it is missing and otherwise writes after its
            // existing content. Opening it only now puts these rows after anything the
            // header-block call appended.
            StreamWriter sw = File.AppendText(filename);
            try
            {
                for (int dataHeaderIndex = 0; dataHeaderIndex < dataFile_HeaderRows.Count; dataHeaderIndex++)
                {
                    // Each row passes through encodeBase64 separately, so each header row becomes
                    // one line of the file.
                    if (applyEncoding)
                    {
                        sw.WriteLine(encodeBase64(dataFile_HeaderRows[dataHeaderIndex]));
                    }
                    else
                    {
                        sw.WriteLine(dataFile_HeaderRows[dataHeaderIndex]);
                    }
                }
            }
            finally
            {
                // Dispose flushes the buffered rows and closes the file. If encodeBase64 throws
                // partway, the rows written before the failure still reach the file.
                if (sw != null)
                    ((IDisposable)sw).Dispose();
            }         
        }
        catch
        { throw; }
    }

    
    /// <summary>
    /// Writes the header portion of the a raw file. The job(info on the job) is used to write the start time, 
    /// </summary>
    /// <param name="myJob">The job file that includes information about the job we are looking at.</param>
    /// <param name="filename">The name of the file we are writing to</param>
    /// <param name="jobFileSettings">The job file settings used to determine the format.</param>
    /// <param name="applyEncoding">Determines if encoding should be applied to the strings written.</param>
    protected virtual void writeJobFileRaw_Header(job myJob, String filename, dataFileSettings jobFileSettings, Boolean applyEncoding)
    {
        // Same layout as writeJobFileReal_Header, with two differences: the header block gets no
        // calibration (null, false), and the units row shows the RawP and RawT labels in place of
        // the configured pressure and temperature units. Exceptions are passed on in the same way.
        List<string> dataFile_HeaderRows = new List<string>();
        try
        {
            string timeUnits = "";
            // timeUnits is built exactly as in writeJobFileReal_Header, so both headers stay
            // aligned with the same data layouts.
            switch (jobFileSettings.timeFormatEnumeration)
            {
                case (int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff:
                    timeUnits = jobFileSettings.TimeUnits;
                    break;
                case (int)JobFileMM_Job.Time_Format_Enumeration.RealTime:
                    timeUnits = Gateway.languageResource.str_RealTime;
                    break;
                case (int)JobFileMM_Job.Time_Format_Enumeration.Both:
                    switch (jobFileSettings.FileFormatEnumeration)
                    {
                        case ((int)dataFile.fileFormat_Enumeration.DSV):
                            timeUnits = Gateway.languageResource.str_RealTime + ")" + dsvDelimeter + "(" + jobFileSettings.TimeUnits;
                            break;
                        case ((int)dataFile.fileFormat_Enumeration.Fixed_Offest):
                            timeUnits = Gateway.languageResource.str_RealTime + ")         (" + jobFileSettings.TimeUnits;
                            break;
                        default:
                            timeUnits = Gateway.languageResource.str_RealTime + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + jobFileSettings.TimeUnits;
                            break;
                    }
                    break;
                default:
                    timeUnits = jobFileSettings.TimeUnits;
                    break;
            }

            switch (jobFileSettings.FileFormatEnumeration)
            {
                case ((int)dataFile.fileFormat_Enumeration.Fixed_Offest):
                    // The remaining arguments match the real header, so the header-block layout is
                    // chosen by file format in the same way.
                    writeDataFileHeaderInformation_Old(filename, myJob.jobStartTime, jobFileSettings, null, false, true, applyEncoding);
                    break;
                default:
                    writeDataFileHeaderInformation_Modern(filename, myJob.jobStartTime, jobFileSettings, null, false, true, applyEncoding);
                    break;
            }

            switch (jobFileSettings.FileFormatEnumeration)
            {
                // The name rows are identical to the real header. Only the units rows below
                // differ.
                case ((int)dataFile.fileFormat_Enumeration.DSV):
                    switch (jobFileSettings.timeFormatEnumeration)
                    {
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff):
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.RealTime):
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.Both):
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature);
                            break;
                        default:
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature);
                            break;
                    }
                    // With real-time label R, units U and delimiter d, Both gives
                    // "(R)d(U)d(RawP)d(RawT)", where RawP and RawT stand for the two resource
                    // labels.
                    dataFile_HeaderRows.Add("(" + timeUnits + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_RawP + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_RawT + ")");
                    break;
                case ((int)dataFile.fileFormat_Enumeration.Fixed_Offest):
                    switch (jobFileSettings.timeFormatEnumeration)
                    {
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff):
                            dataFile_HeaderRows.Add("    " + Gateway.languageResource.str_Time + "            " + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.RealTime):
                            dataFile_HeaderRows.Add("    " + Gateway.languageResource.str_Time + "                " + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.Both):
                            dataFile_HeaderRows.Add("    " + Gateway.languageResource.str_Time + "                " + Gateway.languageResource.str_Time + "            " + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature);
                            break;
                        default:
                            dataFile_HeaderRows.Add("    " + Gateway.languageResource.str_Time + "            " + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature);
                            break;
                    }
                    // The Fixed_Offest spacing matches the real header's units row, so the raw
                    // labels occupy the same columns as real units would.
                    dataFile_HeaderRows.Add("    (" + timeUnits + ")         (" + Gateway.languageResource.str_RawP + ")           (" + Gateway.languageResource.str_RawT + ")");
                    break;
                default:
                    switch (jobFileSettings.timeFormatEnumeration)
                    {
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff):
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.RealTime):
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Gateway.languageResource.str_Temperature);
                            break;
                        case ((int)JobFileMM_Job.Time_Format_Enumeration.Both):
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Gateway.languageResource.str_Temperature);
                            break;
                        default:
                            dataFile_HeaderRows.Add(Gateway.languageResource.str_Time + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + Gateway.languageResource.str_Pressure + Convert.ToChar(9) + Gateway.languageResource.str_Temperature);
                            break;
                    }
                    // The tab counts match the real header's units row: three tabs after the time
                    // unit and two between the two raw labels.
                    dataFile_HeaderRows.Add("(" + timeUnits + ")" + Convert.ToChar(9) + Convert.ToChar(9) + Convert.ToChar(9) + "(" + Gateway.languageResource.str_RawP + ")" + Convert.ToChar(9) + Convert.ToChar(9) + "(" + Gateway.languageResource.str_RawT + ")");
                    break;   
            }

            // The writer is opened after the header-block call, as in the real header, so the
            // column rows follow whatever that call appended.
            StreamWriter sw = File.AppendText(filename);
            try
            {
                for (int dataHeaderIndex = 0; dataHeaderIndex < dataFile_HeaderRows.Count; dataHeaderIndex++)
                {
                    if (applyEncoding)
                    {
                        // Rows are encoded one at a time, so the file holds one encoded header row
                        // per line.
                        sw.WriteLine(encodeBase64(dataFile_HeaderRows[dataHeaderIndex]));
                    }
                    else
                    {
                        sw.WriteLine(dataFile_HeaderRows[dataHeaderIndex]);
                    }
                }
            }
            finally
            {
                // Dispose flushes rows already written, even when a later row's encodeBase64 call
                // throws.
                if (sw != null)
                    ((IDisposable)sw).Dispose();
            }          
        }
        catch
        { throw; }
    }

    /// <summary>
    /// Writes the data portion of the a real file given the samples, the timing information(job information) of the samples, and the
    /// dataFileSettings which are needed to determine the contents of the data file.
    /// </summary>
    /// <param name="myJob">The job file that includes information about the job we are looking at.</param>
    /// <param name="filename">The name of the file we are writing to</param>
    /// <param name="samples">The samples we are writing to the file</param>
    /// <param name="jobFileSettings">The job file settings used to determine the format.</param>
    /// <param name="applyEncoding">Determines if encoding should be applied to the strings written.</param>
    protected virtual void writeJobFileReal_Data(job myJob, String filename, List<sample> samples, dataFileSettings jobFileSettings, Boolean applyEncoding)
    {
        // Appends one line per sample, in the order of the list. An empty list adds nothing. Any
        // exception ends the loop and is passed on to the caller, and lines already written stay
        // in the file.
        double realPressure = 0;
        double realTemperature = 0;
        try
        {
            // One appending writer serves every sample. The file is created when missing, and
            // using disposes the writer when the loop ends or throws, which flushes lines already
            // buffered.
            using (StreamWriter sw = new StreamWriter(filename, true))
            {
                // These locals are reused for every sample. dataLine is cleared at the start of
                // each pass so no text carries over from the previous sample.
                String dataLine = "";
                double timeValue = 0;
                int timeModResult = 0;
                double timeStampSeconds = 0;

                foreach (sample currentSample in samples)
                {
                    dataLine = "";

                    // A NaN timestamp is written as 0 elapsed time, and as the job start time in
                    // the real-time branches below.
                    timeStampSeconds = Double.IsNaN(currentSample.timeStamp_Seconds) ? 0 : currentSample.timeStamp_Seconds;
                    // timeValue is the elapsed time converted from seconds into the configured
                    // unit. timeStampSeconds stays in seconds and is used only to build a
                    // date-time from the job start.
                    if (Double.IsNaN(currentSample.timeStamp_Seconds)) { timeValue = 0; }
                    else
                    { 
                        // Examples: 7200 s in Hours gives 2.0, 90 s in Minutes gives 1.5, and
                        // 43200 s in Days gives 0.5. An unknown unit value divides by 3600, the
                        // same as Hours.
                        switch(jobFileSettings.TimeUnitsEnumeration)
                        {
                            case ((int)JobFileMM_Job.TimeUnits_Enumeration.Hours):
                                timeValue = (currentSample.timeStamp_Seconds / 3600.0);
                                break;
                            case ((int)JobFileMM_Job.TimeUnits_Enumeration.Minutes):
                                timeValue = (currentSample.timeStamp_Seconds / 60.0);
                                break;
                            case ((int)JobFileMM_Job.TimeUnits_Enumeration.Seconds):
                                timeValue = currentSample.timeStamp_Seconds;
                                break;
                            case ((int)JobFileMM_Job.TimeUnits_Enumeration.Days):
                                timeValue = (currentSample.timeStamp_Seconds / 86400.0);
                                break;
                            default:
                                timeValue = (currentSample.timeStamp_Seconds / 3600.0);
                                break;
                        }
                    }

                    // A NaN pressure is written as zero at the configured decimal places. With 2
                    // places it prints as "0.00".
                    if (Double.IsNaN(currentSample.realPressure)) { realPressure = 0; }
                    else { realPressure = currentSample.realPressure; }

                    // NaN temperatures are replaced by zero in the same way, so the last column
                    // always holds a number.
                    if (Double.IsNaN(currentSample.realTemperature)) { realTemperature = 0; }
                    else { realTemperature = currentSample.realTemperature; }

                    switch (jobFileSettings.FileFormatEnumeration)
                    {
                        case ((int)dataFile.fileFormat_Enumeration.DSV):
                            switch (jobFileSettings.timeFormatEnumeration)
                            {
                                case ((int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff):
                                    // F8 always prints eight decimals: 1.5 becomes "1.50000000".
                                    // The elapsed column therefore has a fixed precision whatever
                                    // decimalPlaces is.
                                    dataLine = String.Format("{0:F8}", timeValue) + dsvDelimeter;
                                    break;
                                case ((int)JobFileMM_Job.Time_Format_Enumeration.RealTime):
                                    // The date-time is jobStartTime plus timeStampSeconds,
                                    // formatted with deviceResource.standardLongDateFormat.
                                    // DateTime.AddSeconds throws ArgumentOutOfRangeException if
                                    // the sum leaves the DateTime range, and that ends the whole
                                    // write.
                                    dataLine = myJob.jobStartTime.AddSeconds(timeStampSeconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + dsvDelimeter;
                                    break;
                                case ((int)JobFileMM_Job.Time_Format_Enumeration.Both):
                                    // For Both, the date-time comes first and the elapsed value
                                    // second. This matches the Time, Time order of the header name
                                    // row.
                                    dataLine = myJob.jobStartTime.AddSeconds(timeStampSeconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + dsvDelimeter;
                                    dataLine = dataLine + String.Format("{0:F8}", timeValue) + dsvDelimeter;
                                    break;
                                default:
                                    dataLine = String.Format("{0:F8}", timeValue) + dsvDelimeter;
                                    break;
                            }
                            // decimalPlaces is spliced into the format string. With 3, the string
                            // is "{0:F3}" and 12.34567 prints as "12.346". The temperature that
                            // follows gets no trailing delimiter.
                            dataLine = dataLine + String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realPressure) + dsvDelimeter;
                            dataLine = dataLine + String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realTemperature);
                            break;
                        case ((int)dataFile.fileFormat_Enumeration.Fixed_Offest):
                            switch (jobFileSettings.timeFormatEnumeration)
                            {
                                case ((int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff):
                                    // Fixed_Offest appends a fixed number of spaces, not padding
                                    // to a width, so a value with more digits pushes the later
                                    // columns right on that line.
                                    dataLine = String.Format("{0:F8}", timeValue) + "          ";
                                    break;
                                case ((int)JobFileMM_Job.Time_Format_Enumeration.RealTime):
                                    dataLine = myJob.jobStartTime.AddSeconds(timeStampSeconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + "      ";
                                    break;
                                case ((int)JobFileMM_Job.Time_Format_Enumeration.Both):
                                    // For Both, five spaces follow the date-time and six follow
                                    // the elapsed value, so the line differs from the single-time
                                    // cases.
                                    dataLine = myJob.jobStartTime.AddSeconds(timeStampSeconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + "     ";
                                    dataLine = dataLine + String.Format("{0:F8}", timeValue) + "      ";
                                    break;
                                default:
                                    dataLine = String.Format("{0:F8}", timeValue) + "          ";
                                    break;
                            }
                            // Six spaces always separate pressure and temperature, whatever the
                            // length of the pressure text.
                            dataLine = dataLine + String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realPressure) + "      ";
                            dataLine = dataLine + String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realTemperature);
                            break;
                        default:
                            switch (jobFileSettings.timeFormatEnumeration)
                            {
                                case ((int)JobFileMM_Job.Time_Format_Enumeration.TimeDiff):
                                    // The tab count depends on size. 12.5 prints as "12.50000000"
                                    // and gets two tabs, while 1234567.0 prints as
                                    // "1234567.00000000" and gets one. Any negative value is below
                                    // the limit and gets two tabs.
                                    if (timeValue < 1000000)
                                    {
                                        dataLine = String.Format("{0:F8}", timeValue) + Convert.ToChar(9) + Convert.ToChar(9);
                                    }
                                    else
                                    {
                                        dataLine = String.Format("{0:F8}", timeValue) + Convert.ToChar(9);
                                    }
                                    break;
                                case ((int)JobFileMM_Job.Time_Format_Enumeration.RealTime):
                                    // A date-time is always followed by two tabs, whatever its
                                    // length.
                                    dataLine = myJob.jobStartTime.AddSeconds(timeStampSeconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + Convert.ToChar(9) + Convert.ToChar(9);
                                    break;
                                case ((int)JobFileMM_Job.Time_Format_Enumeration.Both):
                                    // For Both, the date-time and its two tabs come first, then
                                    // the elapsed value with the same one-or-two-tab rule as
                                    // TimeDiff.
                                    dataLine = myJob.jobStartTime.AddSeconds(timeStampSeconds).ToString(Gateway.Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat) + Convert.ToChar(9) + Convert.ToChar(9);
                                    if (timeValue < 1000000)
                                    {
                                        dataLine = dataLine + String.Format("{0:F8}", timeValue) + Convert.ToChar(9) + Convert.ToChar(9);
                                    }
                                    else
                                    {
                                        dataLine = dataLine + String.Format("{0:F8}", timeValue) + Convert.ToChar(9);
                                    }

                                    break;
                                default:
                                    // An unknown time format writes only the elapsed value, with
                                    // the same tab rule as TimeDiff.
                                    if (timeValue < 1000000)
                                    {
                                        dataLine = String.Format("{0:F8}", timeValue) + Convert.ToChar(9) + Convert.ToChar(9);
                                    }
                                    else
                                    {
                                        dataLine = String.Format("{0:F8}", timeValue) + Convert.ToChar(9);
                                    }
                                    break;
                            }
                            // A pressure strictly between -100 and 1000 gets two tabs, and any
                            // other value gets one. With 1 decimal place, 999.9 gets two tabs,
                            // while 1000.0 and -100.0 get one.
                            if (realPressure < 1000 && realPressure > -100)
                            {
                                dataLine = dataLine + String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realPressure) + Convert.ToChar(9) + Convert.ToChar(9);
                            }
                            else
                            {
                                dataLine = dataLine + String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realPressure) + Convert.ToChar(9);
                            }
                            // Temperature ends the line without padding, so its width does not
                            // affect alignment.
                            dataLine = dataLine + String.Format("{0:F" + jobFileSettings.decimalPlaces + "}", realTemperature);
                            break;
                    }

                    // The filter is applied after the line is fully built, so a dropped sample
                    // still goes through all the formatting above. It checks the raw
                    // timeStamp_Seconds, not timeValue, so it counts in seconds whatever TimeUnits
                    // is set.
                    if (jobFileSettings.enableTimeFilter)
                    {
                        // The cast truncates fractional seconds before the modulo. For example,
                        // with secondsFilter 60 and tolerance 2: 121 s gives 1 (kept), 118 s gives
                        // 58 (kept, since 58 >= 60 - 2), and 90 s gives 30 (dropped). A
                        // secondsFilter of 0 throws DivideByZeroException, which ends the write
                        // and reaches the caller.
                        timeModResult = (int)currentSample.timeStamp_Seconds % jobFileSettings.secondsFilter;
                        // A sample is kept when the remainder lies within the tolerance of a
                        // multiple of secondsFilter, on either side. With tolerance 0, only exact
                        // multiples pass: 120 passes and 121 does not. A tolerance of at least
                        // secondsFilter lets every non-negative remainder pass.
                        if ((timeModResult >= 0) && (timeModResult <= jobFileSettings.secondsFilterTolerance) || ((timeModResult >= (jobFileSettings.secondsFilter - jobFileSettings.secondsFilterTolerance)) && (timeModResult < jobFileSettings.secondsFilter)))
                        {
                            // As in the header writers, each kept line is encoded separately, so a
                            // file written with applyEncoding holds one encoded line per sample.
                            if (applyEncoding)
                            {
                                sw.WriteLine(encodeBase64(dataLine));
                            }
                            else
                            {
                                sw.WriteLine(dataLine);
                            }
                        }
                    }
                    else
                    {
                        // Without the filter, every sample in the list writes exactly one line, in
                        // list order.
                        if (applyEncoding)
                        {
                            sw.WriteLine(encodeBase64(dataLine));
                        }
                        else
                        {
                            sw.WriteLine(dataLine);
                        }
                    }                    
                }
            }
        }
        catch
        { throw; }
    }
    #endregion
}
