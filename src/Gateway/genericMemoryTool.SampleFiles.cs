/*
 * Writes sampled pressure and temperature readings to a text file, one row per sample, and smooths
 * a recorded sample list in place. writeDataSample is the entry point for each sample: when the
 * file is missing it writes a header block and a column-title block, then hands the row to
 * appendDataSample; when the file already exists it only appends. Both methods choose among three
 * row layouts from dataFileSettings.FileFormatEnumeration: smith uses dsvDelimeter between fields,
 * freedom pads with runs of spaces, and any other value pads with tab characters. The header and
 * the rows must use the same layout and the same raw/real flags, or the column titles will not sit
 * over their values. smoothData is separate from the file path and rewrites realPressure and
 * realTemperature in the list with a weighted 17-sample moving average.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;



namespace Gateway.Device_Classes.Memory_Tools
{
    public partial class genericMemoryTool
    {
        /// <summary>
        /// Outputs the sampled data to a file
        /// </summary>
        protected virtual void writeDataSample( string dataSamplingFilename, calibrationObject samplingCalibrationInfo,
            DateTime dataSamplingStartTime, dataFileSettings dataFileSettings, bool samplingRawCounts, bool samplingRealCounts,
            double elapsedTimeSeconds, sample dataSample )
        {
            // headerRow holds the column titles. headerRow2 holds only the time-unit text and is
            // never written by itself; it is folded into headerRow3, the units line written under
            // the titles.
            string headerRow = "";
            string headerRow2 = "";
            string headerRow3 = "";
            // An existing file is taken to already have its header, so only the new row is
            // appended and nothing else in the file is checked.
            if ( File.Exists( dataSamplingFilename ) )
            {
                // This branch passes dataFileSettings and the flags straight through, so the row
                // layout depends on the current settings even if the file was started with other
                // ones.
                appendDataSample( dataSamplingFilename, dataSamplingStartTime, elapsedTimeSeconds, dataSample,
                    samplingRawCounts, samplingRealCounts, dataFileSettings );
            }
            else
            {
                //Create the file with a header file
                int fileType = dataFileSettings.FileFormatEnumeration;
                // The header block is written before the column titles. Freedom files get the _Old
                // header writer and every other format gets the _Modern one. Both calls pass the
                // same true, false, false flags.
                switch ( fileType )
                {
                    case (int)dataFileSettings.dataFileFormatType.freedom:
                        //Freedom Header                        
                        writeDataFileHeaderInformation_Old( dataSamplingFilename,
                            dataSamplingStartTime, dataFileSettings, samplingCalibrationInfo, true, false, false );
                        break;
                    default:
                        //Standard Header
                        writeDataFileHeaderInformation_Modern( dataSamplingFilename, dataSamplingStartTime, dataFileSettings,
                            samplingCalibrationInfo, true, false, false );
                        break;
                }

                // The file is opened for append, so the column titles land after whatever the
                // header writer put in the file.
                using ( StreamWriter file = File.AppendText( dataSamplingFilename ) )
                {
                    switch ( fileType )
                    {
                        // Smith titles are joined with dsvDelimeter, so the number of title fields
                        // matches the number of fields in each row that appendDataSample writes.
                        case (int)dataFileSettings.dataFileFormatType.smith:
                            {
                                // A value outside the three known time formats falls to the
                                // default label, which jumps to the time case. appendDataSample
                                // likewise writes only the elapsed-time column for such a value.
                                int timeFormat = dataFileSettings.timeFormatEnumeration;
                                switch ( timeFormat )
                                {
                                    case (int)dataFileSettings.dataTimeFormatType.time:
                                        headerRow = Gateway.languageResource.str_Time + dsvDelimeter;
                                        headerRow2 = dataFileSettings.TimeUnits;
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.rawTime:
                                        headerRow = Gateway.languageResource.str_Time + dsvDelimeter;
                                        headerRow2 = Gateway.languageResource.str_RealTime;
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.bothTimeVersions:
                                        // Two time titles are written here because the row starts
                                        // with the timestamp and then the elapsed time.
                                        headerRow = Gateway.languageResource.str_Time + dsvDelimeter + Gateway.languageResource.str_Time + dsvDelimeter;
                                        // The ")" and "(" inside headerRow2 close the first unit
                                        // and open the second. Wrapped in the outer "(" and ")"
                                        // below, it becomes "(RealTime)" + delimiter +
                                        // "(TimeUnits)".
                                        headerRow2 = Gateway.languageResource.str_RealTime + ")" + dsvDelimeter + "(" + dataFileSettings.TimeUnits;
                                        break;
                                    default:
                                        goto case (int)dataFileSettings.dataTimeFormatType.time;
                                }

                                // The titles and the units line must follow the same column order
                                // as the row built by appendDataSample: pressure, temperature, raw
                                // pressure, raw temperature.
                                if ( samplingRawCounts && samplingRealCounts )
                                {
                                    headerRow = headerRow + Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature + dsvDelimeter + Gateway.languageResource.str_RawP + dsvDelimeter + Gateway.languageResource.str_RawT;
                                    // headerRow3 opens with the time unit in parentheses and then
                                    // gives one unit per value column. Raw columns are labelled
                                    // with the counts text.
                                    headerRow3 = "(" + headerRow2 + ")" + dsvDelimeter + "(" + dataFileSettings.PressureUnits + ")" + dsvDelimeter + "(" + dataFileSettings.TemperatureUnits + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_Counts + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_Counts + ")";
                                }
                                else
                                {
                                    // When neither flag is set, headerRow keeps only the time
                                    // titles and headerRow3 stays empty, so an empty line is
                                    // written under the titles.
                                    if ( samplingRawCounts )
                                    {
                                        headerRow += Gateway.languageResource.str_RawP + dsvDelimeter + Gateway.languageResource.str_RawT;
                                        headerRow3 = "(" + headerRow2 + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_Counts + ")" + dsvDelimeter + "(" + Gateway.languageResource.str_Counts + ")";
                                    }
                                    else if ( samplingRealCounts )
                                    {
                                        headerRow += Gateway.languageResource.str_Pressure + dsvDelimeter + Gateway.languageResource.str_Temperature;
                                        headerRow3 = "(" + headerRow2 + ")" + dsvDelimeter + "(" + dataFileSettings.PressureUnits + ")" + dsvDelimeter + "(" + dataFileSettings.TemperatureUnits + ")";
                                    }
                                }
                                break;
                            }
                        // Freedom titles are aligned with fixed runs of spaces. headerRow2 here
                        // starts with "    (" and is left open, and the ")" that closes it is
                        // added when headerRow3 is built.
                        case (int)dataFileSettings.dataFileFormatType.freedom:
                            {
                                int timeFormat = dataFileSettings.timeFormatEnumeration;
                                switch ( timeFormat )
                                {
                                    case (int)dataFileSettings.dataTimeFormatType.time:
                                        // The trailing spaces after the title vary by case to line
                                        // the next title up with its value column. The rawTime and
                                        // both cases pad further because the timestamp is wider
                                        // than the elapsed number.
                                        headerRow = "    " + Gateway.languageResource.str_Time + "            ";
                                        headerRow2 = "    (" + dataFileSettings.TimeUnits;
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.rawTime:
                                        headerRow = "    " + Gateway.languageResource.str_Time + "                ";
                                        headerRow2 = "    (" + Gateway.languageResource.str_RealTime;
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.bothTimeVersions:
                                        headerRow = "    " + Gateway.languageResource.str_Time + "                " + Gateway.languageResource.str_Time + "            ";
                                        headerRow2 = "    (" + Gateway.languageResource.str_RealTime + ")         (" + dataFileSettings.TimeUnits;
                                        break;
                                    // Unlike the smith and tab layouts, this default does not jump
                                    // to the time case. It uses its own shorter padding, and its
                                    // headerRow2 has no leading "    (".
                                    default:
                                        headerRow = "  " + Gateway.languageResource.str_Time + "       ";
                                        headerRow2 = dataFileSettings.TimeUnits;
                                        break;
                                }

                                if ( samplingRawCounts && samplingRealCounts )
                                {
                                    // The space runs between titles and between units are fixed,
                                    // so titles or unit strings of other lengths shift the
                                    // columns.
                                    headerRow = headerRow + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature + "         " + Gateway.languageResource.str_RawP + "         " + Gateway.languageResource.str_RawT;
                                    headerRow3 = headerRow2 + ")         (" + dataFileSettings.PressureUnits + ")           (" + dataFileSettings.TemperatureUnits + ")           (" + Gateway.languageResource.str_Counts + ")     (" + Gateway.languageResource.str_Counts + ")";
                                }
                                else
                                {
                                    if ( samplingRawCounts )
                                    {
                                        headerRow = headerRow + Gateway.languageResource.str_RawP + "         " + Gateway.languageResource.str_RawT;
                                        headerRow3 = headerRow2 + ")         (" + Gateway.languageResource.str_Counts + ")     (" + Gateway.languageResource.str_Counts + ")";
                                    }
                                    else if ( samplingRealCounts )
                                    {
                                        headerRow = headerRow + Gateway.languageResource.str_Pressure + "         " + Gateway.languageResource.str_Temperature;
                                        headerRow3 = headerRow2 + ")         (" + dataFileSettings.PressureUnits + ")           (" + dataFileSettings.TemperatureUnits + ")";
                                    }
                                }
                                break;
                            }
                        // Any format value other than smith or freedom gets the tab-separated
                        // layout. This is the same set of files that received the _Modern header
                        // above.
                        default:
                            {
                                int timeFormat = dataFileSettings.timeFormatEnumeration;
                                switch ( timeFormat )
                                {
                                    case (int)dataFileSettings.dataTimeFormatType.time:
                                        // Convert.ToChar(9) is the tab character. The number of
                                        // tabs after each title is chosen to reach the tab stop
                                        // where that column's values start.
                                        headerRow = Gateway.languageResource.str_Time + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        headerRow2 = dataFileSettings.TimeUnits;
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.rawTime:
                                        headerRow = Gateway.languageResource.str_Time + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        headerRow2 = Gateway.languageResource.str_RealTime;
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.bothTimeVersions:
                                        // The timestamp title gets four tabs and the elapsed-time
                                        // title three, matching the two tabs after the timestamp
                                        // and the tabs after the number in appendDataSample.
                                        headerRow = Gateway.languageResource.str_Time + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Gateway.languageResource.str_Time + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        headerRow2 = Gateway.languageResource.str_RealTime + ")" + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + "(" + dataFileSettings.TimeUnits;
                                        break;
                                    default:
                                        goto case (int)dataFileSettings.dataTimeFormatType.time;
                                }

                                if ( samplingRawCounts && samplingRealCounts )
                                {
                                    // The tab counts differ per title so that each title starts at
                                    // the same tab stop as the values written for that column.
                                    headerRow = headerRow + Gateway.languageResource.str_Pressure + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Gateway.languageResource.str_Temperature + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Gateway.languageResource.str_RawP + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Gateway.languageResource.str_RawT;
                                    headerRow3 = "(" + headerRow2 + ")" + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + "(" + dataFileSettings.PressureUnits + ")" + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + "(" + dataFileSettings.TemperatureUnits + ")" + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + "(" + Gateway.languageResource.str_Counts + ")" + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + "(" + Gateway.languageResource.str_Counts + ")";
                                }
                                else
                                {
                                    if ( samplingRawCounts )
                                    {
                                        headerRow = headerRow + Gateway.languageResource.str_RawP + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Gateway.languageResource.str_RawT;
                                        headerRow3 = "(" + headerRow2 + ")" + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + "(" + Gateway.languageResource.str_Counts + ")" + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + "(" + Gateway.languageResource.str_Counts + ")";
                                    }
                                    else if ( samplingRealCounts )
                                    {
                                        headerRow = headerRow + Gateway.languageResource.str_Pressure + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Gateway.languageResource.str_Temperature;
                                        headerRow3 = "(" + headerRow2 + ")" + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + "(" + dataFileSettings.PressureUnits + ")" + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + "(" + dataFileSettings.TemperatureUnits + ")";
                                    }
                                }
                                break;

                            }
                    }

                    // headerRow and headerRow3 become two lines. The using block closes the writer
                    // before appendDataSample opens the file again.
                    file.WriteLine( headerRow );
                    file.WriteLine( headerRow3 );
                }

                // The first sample goes out only after the header lines are written, so it becomes
                // the first data row.
                appendDataSample( dataSamplingFilename, dataSamplingStartTime, elapsedTimeSeconds, dataSample, samplingRawCounts,
                    samplingRealCounts, dataFileSettings );
            }
        }

        /// <summary>
        /// Builds one text row for a sample and appends it to fileName. The row has an optional
        /// timestamp, an optional elapsed time in the chosen unit, then the real and/or raw values.
        /// The layout is picked by file format in the same way as the headers in writeDataSample.
        /// The file is opened and closed on each call.
        /// </summary>
        protected virtual void appendDataSample( string fileName, DateTime startTime, double elapsedTimeSeconds,
            sample dataSample, bool samplingRawCounts, bool samplingRealCounts, dataFileSettings dataFileSettings )
        {
            // Any exception while converting, opening or writing ends in the catch below. The row
            // is then not written and the error is shown.
            try
            {
                // newTime is elapsedTimeSeconds converted to the unit chosen by
                // TimeUnitsEnumeration. It is used only by the elapsed-time column; the timestamp
                // column uses the raw seconds.
                double newTime = 0;
                int timeUnitSetting = dataFileSettings.TimeUnitsEnumeration;
                // The unit cases are matched against the integer values of dataTimeFormatType. The
                // divisors are 3600, 60, 1 and 86400, and 3 is matched as a bare number. For
                // example, 5400 seconds under the first case gives 1.5.
                switch ( timeUnitSetting )
                {
                    case (int)dataFileSettings.dataTimeFormatType.time:
                        //Hours
                        newTime = elapsedTimeSeconds / 3600;
                        break;
                    case (int)dataFileSettings.dataTimeFormatType.rawTime:
                        //Minutes
                        newTime = elapsedTimeSeconds / 60;
                        break;
                    case (int)dataFileSettings.dataTimeFormatType.bothTimeVersions:
                        //Seconds
                        newTime = elapsedTimeSeconds;
                        break;
                    case 3:
                        //days
                        newTime = elapsedTimeSeconds / 86400;
                        break;
                    // Any other unit value is treated the same as the first case and divides by
                    // 3600.
                    default:
                        newTime = elapsedTimeSeconds / 3600;
                        break;
                }

                using ( StreamWriter file = File.AppendText( fileName ) )
                {
                    string pressureText = "";
                    string temperatureText = "";
                    string rawPressureText = "";
                    string rawTemperatureText = "";

                    // timeUnitSetting is reused, first to hold the file format and later the time
                    // format. Its earlier value is no longer needed once newTime has been
                    // computed.
                    timeUnitSetting = dataFileSettings.FileFormatEnumeration;
                    switch ( timeUnitSetting )
                    {
                        case (int)dataFileSettings.dataFileFormatType.smith:
                            {
                                string sTimes = "";
                                timeUnitSetting = dataFileSettings.timeFormatEnumeration;
                                switch ( timeUnitSetting )
                                {
                                    case (int)dataFileSettings.dataTimeFormatType.time:
                                        // F8 always prints eight decimals. For example, newTime
                                        // 1.5 is written as "1.50000000".
                                        sTimes = string.Format( "{0:F8}", ( newTime ) ) + dsvDelimeter;
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.rawTime:
                                        // The timestamp is the start time plus the elapsed
                                        // seconds, formatted with
                                        // deviceResource.standardLongDateFormat. It does not
                                        // depend on the unit chosen for newTime.
                                        sTimes = ( startTime.AddSeconds( elapsedTimeSeconds ) ).ToString(
                                            Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat ) + dsvDelimeter;
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.bothTimeVersions:
                                        // In the both case the timestamp comes first and the
                                        // elapsed number second, which matches the order of the
                                        // two time titles.
                                        sTimes = ( startTime.AddSeconds( elapsedTimeSeconds ) ).ToString(
                                            Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat ) + dsvDelimeter;
                                        sTimes = sTimes + string.Format( "{0:F8}", ( newTime ) ) + dsvDelimeter;
                                        break;
                                    default:
                                        sTimes = string.Format( "{0:F8}", ( newTime ) ) + dsvDelimeter;
                                        break;
                                }

                                // The last value field gets no trailing delimiter, so a row has
                                // exactly one delimiter between each pair of fields.
                                if ( samplingRawCounts && samplingRealCounts )
                                {
                                    // The format string is built at run time from decimalPlaces.
                                    // For example, with 3 it is "{0:F3}", and 12.34567 becomes
                                    // "12.346".
                                    sTimes = sTimes + string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + dsvDelimeter;
                                    sTimes = sTimes + string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realTemperature ) ) + dsvDelimeter;
                                    // Raw counts are printed with F0, so a fractional raw value is
                                    // rounded to a whole number.
                                    sTimes = sTimes + string.Format( "{0:F0}", ( dataSample.rawPressure ) ) + dsvDelimeter;
                                    sTimes += string.Format( "{0:F0}", ( dataSample.rawTemperature ) );
                                }
                                else
                                {
                                    if ( samplingRawCounts )
                                    {
                                        sTimes = sTimes + string.Format( "{0:F0}", ( dataSample.rawPressure ) ) + dsvDelimeter;
                                        sTimes += string.Format( "{0:F0}", ( dataSample.rawTemperature ) );
                                    }
                                    else if ( samplingRealCounts )
                                    {
                                        sTimes = sTimes + string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + dsvDelimeter;
                                        sTimes += string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realTemperature ) );
                                    }
                                }
                                file.WriteLine( sTimes );
                                break;
                            }
                        // The freedom rows use fixed space runs and the same field order as the
                        // smith rows.
                        case (int)dataFileSettings.dataFileFormatType.freedom:
                            {
                                // pressureText and temperatureText are built here for the real-counts cases only. rawPressureText
                                // and rawTemperatureText are built after this block in every case, so the
                                // raw-only branch has nothing to do here.
                                if ( samplingRawCounts && samplingRealCounts )
                                {
                                    pressureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + "      ";
                                    temperatureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realTemperature ) ) + "      ";
                                }
                                else
                                {
                                    if ( samplingRawCounts )
                                    {
                                    }
                                    else if ( samplingRealCounts )
                                    {
                                        pressureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + "      ";
                                        temperatureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realTemperature ) );
                                    }
                                }

                                // Raw values use Convert.ToString rather than a fixed format, so
                                // they carry as many digits as the value has. The five spaces
                                // separate raw pressure from raw temperature.
                                rawPressureText = Convert.ToString( dataSample.rawPressure ) + "     ";
                                rawTemperatureText = Convert.ToString( dataSample.rawTemperature );

                                string sTimes = "";
                                timeUnitSetting = dataFileSettings.timeFormatEnumeration;
                                switch ( timeUnitSetting )
                                {
                                    case (int)dataFileSettings.dataTimeFormatType.time:
                                        // Each time field is followed by six spaces. In the both
                                        // case only five spaces separate the timestamp from the
                                        // elapsed number.
                                        sTimes = string.Format( "{0:F8}", ( newTime ) ) + "      ";
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.rawTime:
                                        sTimes = ( startTime.AddSeconds( elapsedTimeSeconds ) ).ToString(
                                            Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat ) + "      ";
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.bothTimeVersions:
                                        sTimes = ( startTime.AddSeconds( elapsedTimeSeconds ) ).ToString(
                                            Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat ) + "     ";
                                        sTimes = sTimes + string.Format( "{0:F8}", ( newTime ) ) + "      ";
                                        break;
                                    default:
                                        sTimes = string.Format( "{0:F8}", ( newTime ) ) + "      ";
                                        break;
                                }

                                // The order is pressure, temperature, raw pressure, raw
                                // temperature, matching the titles written by writeDataSample.
                                if ( samplingRawCounts && samplingRealCounts )
                                {
                                    sTimes += pressureText;
                                    sTimes += temperatureText;
                                    sTimes += rawPressureText;
                                    sTimes += rawTemperatureText;
                                }
                                else
                                {
                                    if ( samplingRawCounts )
                                    {
                                        sTimes += rawPressureText;
                                        sTimes += rawTemperatureText;
                                    }
                                    else if ( samplingRealCounts )
                                    {
                                        sTimes += pressureText;
                                        sTimes += temperatureText;
                                    }
                                }

                                file.WriteLine( sTimes );
                                break;
                            }
                        // Tab layout. The number of tabs after each value depends on how wide the
                        // value prints, so narrow and wide values still reach the same tab stop.
                        default:
                            {
                                if ( samplingRawCounts && samplingRealCounts )
                                {
                                    // Pressures below -99.99 or above 999.99 print wider, so they
                                    // get one tab where values in that range get two.
                                    if ( dataSample.realPressure < -99.99 )
                                    {
                                        pressureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + Convert.ToChar( 9 );
                                    }
                                    else if ( dataSample.realPressure > 999.99 )
                                    {
                                        pressureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + Convert.ToChar( 9 );
                                    }
                                    else
                                    {
                                        pressureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                    }

                                    // Temperature follows the same rule with one more tab in each
                                    // case: two tabs outside -99.99 to 999.99 and three inside.
                                    if ( dataSample.realTemperature < -99.99 )
                                    {
                                        temperatureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realTemperature ) ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                    }
                                    else if ( dataSample.realTemperature > 999.99 )
                                    {
                                        temperatureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realTemperature ) ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                    }
                                    else
                                    {
                                        temperatureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realTemperature ) ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                    }
                                }
                                else
                                {
                                    if ( samplingRawCounts )
                                    {
                                    }
                                    else if ( samplingRealCounts )
                                    {
                                        // In the real-only layout the pressure tabs are one below
                                        // -99.99, two above 999.99 and three otherwise.
                                        // Temperature is then the last field and gets none.
                                        if ( dataSample.realPressure < -99.99 )
                                        {
                                            pressureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + Convert.ToChar( 9 );
                                        }
                                        else if ( dataSample.realPressure > 999.99 )
                                        {
                                            pressureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        }
                                        else
                                        {
                                            pressureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realPressure ) ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        }
                                        temperatureText = string.Format( "{0:F" + dataFileSettings.decimalPlaces + "}", ( dataSample.realTemperature ) );
                                    }
                                }

                                // A raw value whose magnitude is 10,000,000 or more has at least
                                // eight digits, so it gets two tabs instead of three.
                                if ( Math.Abs( dataSample.rawPressure ) >= 10000000 )
                                {
                                    rawPressureText = Convert.ToString( dataSample.rawPressure ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                }
                                else
                                {
                                    rawPressureText = Convert.ToString( dataSample.rawPressure ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                }

                                // Raw temperature is always the last field of the row, so neither
                                // branch adds a tab after it.
                                if ( Math.Abs( dataSample.rawTemperature ) >= 10000000 )
                                {
                                    rawTemperatureText = Convert.ToString( dataSample.rawTemperature );
                                }
                                else
                                {
                                    rawTemperatureText = Convert.ToString( dataSample.rawTemperature );
                                }

                                string sTimes = "";
                                timeUnitSetting = dataFileSettings.timeFormatEnumeration;
                                // Elapsed numbers of 1,000,000 or more print seven or more digits
                                // before the eight decimals, so they get one tab instead of two.
                                switch ( timeUnitSetting )
                                {
                                    case (int)dataFileSettings.dataTimeFormatType.time:
                                        if ( newTime < 1000000 )
                                        {
                                            sTimes = string.Format( "{0:F8}", ( newTime ) ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        }
                                        else
                                        {
                                            sTimes = string.Format( "{0:F8}", ( newTime ) ) + Convert.ToChar( 9 );
                                        }
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.rawTime:
                                        // In the tab layout the timestamp is followed by two tabs,
                                        // in both the rawTime and the both case.
                                        sTimes = ( startTime.AddSeconds( elapsedTimeSeconds ) ).ToString(
                                            Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        break;
                                    case (int)dataFileSettings.dataTimeFormatType.bothTimeVersions:
                                        sTimes = ( startTime.AddSeconds( elapsedTimeSeconds ) ).ToString(
                                            Device_Classes.Memory_Tools.deviceResource.standardLongDateFormat ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        if ( newTime < 1000000 )
                                        {
                                            sTimes = sTimes + string.Format( "{0:F8}", ( newTime ) ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        }
                                        else
                                        {
                                            sTimes = sTimes + string.Format( "{0:F8}", ( newTime ) ) + Convert.ToChar( 9 );
                                        }
                                        break;
                                    default:
                                        if ( newTime < 1000000 )
                                        {
                                            sTimes = string.Format( "{0:F8}", ( newTime ) ) + Convert.ToChar( 9 ) + Convert.ToChar( 9 );
                                        }
                                        else
                                        {
                                            sTimes = string.Format( "{0:F8}", ( newTime ) ) + Convert.ToChar( 9 );
                                        }
                                        break;
                                }

                                // The fields are joined in title order. When neither flag is set,
                                // only the time fields are written.
                                if ( samplingRawCounts && samplingRealCounts )
                                {
                                    sTimes += pressureText;
                                    sTimes += temperatureText;
                                    sTimes += rawPressureText;
                                    sTimes += rawTemperatureText;
                                }
                                else
                                {
                                    if ( samplingRawCounts )
                                    {
                                        sTimes += rawPressureText;
                                        sTimes += rawTemperatureText;
                                    }
                                    else if ( samplingRealCounts )
                                    {
                                        sTimes += pressureText;
                                        sTimes += temperatureText;
                                    }
                                }

                                // Each row is one WriteLine, and the using block flushes and
                                // closes the file after every sample.
                                file.WriteLine( sTimes );
                                break;
                            }
                    }
                }
            }
            catch ( Exception fileError )
            {
                // The message combines the error-saving text with the exception message and is
                // shown through setMessageBoxMessageText with the showError index.
                setMessageBoxMessageText( Gateway.languageResource.str_Error_Saving_File + " " + fileError.Message, messageBoxMessageIndex.showError );
            }
        }

        /// <summary>
        /// Smooths realPressure and realTemperature in place with a 17-sample triangular weighted
        /// average centred on each sample. Wherever the pressure around a sample varies by more
        /// than pressureThreshold, the result is pulled back toward the measured value. Lists with
        /// fewer than 17 samples are left unchanged, and the raw values are never touched.
        /// </summary>
        public void smoothData(ref List<sample> jobData, double pressureThreshold)
        {
            // Seventeen is the width of one full window. With fewer samples no window fits and the
            // list is returned as it was.
            if ( jobData.Count >= 17 )
            {
                double weightedPressure;
                double weightedTemperature;

                // SamplesForSmoothing holds one 17-sample window at a time. Index 8 is its centre,
                // and the list is cleared at the end of each pass.
                List<sample> SamplesForSmoothing = new List<sample>();
                double maxPressureDelta;
                // The smoothed arrays are indexed like jobData. Only positions 8 through Count - 9
                // are filled and later copied back.
                double[] smoothedPressure = new double[jobData.Count];
                double[] smoothedTemperature = new double[jobData.Count];

                // point is the last index of the window, so the window covers jobData[point - 16]
                // through jobData[point] and its centre is point - 8. For 20 samples, point runs
                // from 16 to 19 and smooths indices 8 to 11.
                for ( int point = 16; point < jobData.Count; point++ )
                {
                    //Fill the smoothing buffer
                    for ( int smoothingSample = 0; smoothingSample <= 16; smoothingSample++ )
                    {
                        // The window holds references to the samples in jobData, so reading it
                        // sees the unmodified values until the final copy-back loop.
                        SamplesForSmoothing.Add( jobData[point - 16 + smoothingSample] );
                    }

                    // The centre carries the largest weight, 9. The loop below gives weights 1 to
                    // 8 to each side, moving inward.
                    weightedPressure = SamplesForSmoothing[8].realPressure * 9;
                    weightedTemperature = SamplesForSmoothing[8].realTemperature * 9;

                    maxPressureDelta = 0;

                    // Index sample and index 16 - sample are the same distance from the centre and
                    // share weight sample + 1. For example, indices 0 and 16 get weight 1 and
                    // indices 7 and 9 get weight 8.
                    for ( int sample = 0; sample <= 7; sample++ )
                    {
                        weightedPressure = weightedPressure +
                            SamplesForSmoothing[sample].realPressure * ( sample + 1 ) +
                            SamplesForSmoothing[16 - sample].realPressure * ( sample + 1 );
                        weightedTemperature = weightedTemperature +
                            SamplesForSmoothing[sample].realTemperature * ( sample + 1 ) +
                            SamplesForSmoothing[16 - sample].realTemperature * ( sample + 1 );

                        // maxPressureDelta ends as the largest absolute difference between the
                        // centre pressure and any other pressure in the window. Temperature
                        // differences are not considered.
                        maxPressureDelta = Math.Max( maxPressureDelta, Math.Abs( SamplesForSmoothing[8].realPressure - SamplesForSmoothing[16 - sample].realPressure ) );
                        maxPressureDelta = Math.Max( maxPressureDelta, Math.Abs( SamplesForSmoothing[8].realPressure - SamplesForSmoothing[sample].realPressure ) );
                    }

                    // The weights add up to 9 + 2 × (1 + 2 + … + 8) = 81, so dividing by 81 gives
                    // a weighted mean.
                    weightedPressure = weightedPressure / 81;
                    weightedTemperature = weightedTemperature / 81;

                    // The second test prevents a division by zero when the threshold is not
                    // positive.
                    if ( maxPressureDelta > pressureThreshold && maxPressureDelta != 0 )
                    {
                        // The blend keeps the fraction pressureThreshold / maxPressureDelta of the
                        // smoothed value and the rest from the centre sample. For example, with a
                        // threshold of 0.5 and a delta of 2, the result is 0.25 × smoothed + 0.75
                        // × measured. Temperature is blended with the same pressure-based ratio.
                        weightedPressure = weightedPressure * ( pressureThreshold / maxPressureDelta ) + SamplesForSmoothing[8].realPressure * ( 1 - pressureThreshold / maxPressureDelta );
                        weightedTemperature = weightedTemperature * ( pressureThreshold / maxPressureDelta ) + SamplesForSmoothing[8].realTemperature * ( 1 - pressureThreshold / maxPressureDelta );
                    }

                    // The result is kept for the window's centre, point - 8, and written back only
                    // after every window is done, so each window reads measured values. The
                    // first eight and last eight samples of the list are never rewritten.
                    smoothedPressure[point - 8] = weightedPressure;
                    smoothedTemperature[point - 8] = weightedTemperature;

                    // Clearing the window lets the next pass refill it with exactly 17 entries,
                    // which keeps index 8 at the centre.
                    SamplesForSmoothing.Clear();
                }

                // This range matches the centres filled above: from 8 to Count - 9. It writes into
                // the sample objects held by the list.
                for ( int point = 8; point < jobData.Count - 8; point++ )
                {
                    jobData[point].realPressure = smoothedPressure[point];
                    jobData[point].realTemperature = smoothedTemperature[point];
                }
            }
        }
    }
}
