/*
 * Parses a calibration block held as raw bytes into calibrationInfo. The block holds a
 * serial-number and date line, a column-label line, a line of fit orders and a units line,
 * followed by rows of four numbers per calibration point. One read index walks forward through the
 * bytes, turning each byte into one character and stepping two bytes past each header line end.
 * Labels, ranges and point lists go onto a fresh datFileObject, and summary values are copied onto
 * calibrationInfo itself. Only after a successful parse are a waveCal and then a polyCal built,
 * and the shared calibrationsOk flag carries success through all three steps.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Gateway.Device_Classes.Memory_Tools
{
    public partial class genericMemoryTool
    {
        /// <summary>
        /// Returns calibrationInfo.calibrationsOk after parsing and building both fits. It returns
        /// false at once when the serial number runs off the end of the block or the date step
        /// throws; on those early returns calibrationsOk keeps its earlier value, even though
        /// datFile has already been replaced.
        /// </summary>
        protected internal virtual bool parseCalibrationFileDat(byte[] calibrationBlock)
        {
            string fieldText = "";
            string header = "";
            int fieldIndex;
            int readIndex = 0;
            string serialNumber = "";
            // Kept as the calibration date when every date format below fails to parse.
            DateTime calibrationDate = new DateTime(1899, 12, 30);
            List<string> headerLines = new List<string>();
            string pressureLabel = "";
            string temperatureLabel = "";
            string rawPressureLabel = "";
            string rawTemperatureLabel = "";
            string pressureUnitsLabel = "";
            string temperatureUnitsLabel = "";
            string rawPressureUnitsLabel = "";
            string rawTemperatureUnitsLabel = "";
            double rawPressure = 0;
            double rawTemperature = 0;
            double realPressure = 0;
            double realTemperature = 0;
            string[] fieldInfo;
            List<double> rawPressureArray = new List<double>();
            List<double> rawTemperatureArray = new List<double>();
            List<double> realPressureArray = new List<double>();
            List<double> realTemperatureArray = new List<double>();
            int cbi;
            double parsedOrder;
            string[] keyValue;

            // A new object on each call, so labels, ranges and points from an earlier parse never
            // carry over; any field not set below keeps whatever datFileObject starts with.
            calibrationInfo.datFile = new datFileObject();

            // Any exception not caught inside lands in the catch at the end and sets
            // calibrationsOk to false. Examples are reading past the end of the block while
            // scanning a header line or a 255 run, or a fit order too large for Convert.ToInt16.
            try {
                //remove any weird 255 bytes at the beginning of file
                if (calibrationBlock[readIndex] == 255)
                    while (calibrationBlock[readIndex] == 255)
                        ++readIndex;

                // A block whose first bytes are 55 and 161 and whose fourth byte is 1 carries a
                // five-byte prefix, which is skipped; the third byte is not checked. Leading 255
                // bytes are skipped both before and after this test.
                if (calibrationBlock[readIndex] == 55 && calibrationBlock[readIndex + 1] == 161
                    && calibrationBlock[readIndex + 3] == 0x1)
                    readIndex += 5;

                //remove any weird 255 bytes at the beginning of file
                if (calibrationBlock[readIndex] == 255)
                    while (calibrationBlock[readIndex] == 255)
                        ++readIndex;
                #region get Serial Number

                try
                {
                    // Everything before the first comma is the serial number; if there is no comma
                    // the index runs past the end and the method returns false.
                    while (calibrationBlock[readIndex] != (byte)',')
                    {
                        // Each byte becomes one character, so the text is read as single-byte
                        // characters with no decoding.
                        serialNumber += Convert.ToChar(calibrationBlock[readIndex]);
                        ++readIndex;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    return false;
                }
                // Rebuilds the first line as serial number and comma, to which the date text is
                // appended below; this is what gets stored as the first header line.
                header = serialNumber + Convert.ToChar(calibrationBlock[readIndex]);
                ++readIndex;

                fieldText = "";

                #region get Calibration Date

                try
                {
                    // The date ends at a comma or at either line-end byte, so the first line may
                    // or may not carry a comma after the date.
                    while (calibrationBlock[readIndex] != (byte)',' && calibrationBlock[readIndex] != (byte)0x0a && calibrationBlock[readIndex] != (byte)0x0d)
                    {
                        fieldText += Convert.ToChar(calibrationBlock[readIndex]);
                        ++readIndex;
                    }

                    // Formats are tried in turn, and the first that parses wins. The order is the
                    // device's standard short format, then day and month name, then
                    // day/month/year, day-month-year, year-month-day with dashes and then with
                    // slashes, then a two-digit year with slashes, and finally a free parse with
                    // englishCanadaCultureInfo. For example, text such as 5 Mar 2020 is matched by
                    // d MMM yyyy when the device format does not accept it.
                    try
                    {
                        calibrationDate = DateTime.ParseExact(fieldText, deviceResource.standardCalibrationShortDateFormat, CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        try
                        {
                            calibrationDate = DateTime.ParseExact(fieldText, "d MMM yyyy", CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                            try
                            {
                                calibrationDate = DateTime.ParseExact(fieldText, "d/M/yyyy", CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                try
                                {
                                    calibrationDate = DateTime.ParseExact(fieldText, "d-M-yyyy", CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                    try
                                    {
                                        calibrationDate = DateTime.ParseExact(fieldText, "yyyy-M-d", CultureInfo.InvariantCulture);
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            calibrationDate = DateTime.ParseExact(fieldText, "yyyy/M/d", CultureInfo.InvariantCulture);
                                        }
                                        catch
                                        {
                                            try
                                            {
                                                calibrationDate = DateTime.ParseExact(fieldText, "yy/M/d", CultureInfo.InvariantCulture);
                                            }
                                            catch
                                            {
                                                try
                                                {
									                // If even this fails, the empty catch leaves the
									                // 1899-12-30 default in place and parsing goes on.
									                calibrationDate = DateTime.Parse(fieldText, englishCanadaCultureInfo);
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    header += fieldText;

                    // Steps over a comma after the date; the two steps that follow expect the line
                    // break to come right after it.
                    if (calibrationBlock[readIndex] == (byte)',') ++readIndex;
                }
                catch
                {
                    return false;
                }
                #endregion

                // Each header line is expected to end in two bytes, such as CR followed by LF; the
                // same two-step skip follows every header line below.
                ++readIndex;
                ++readIndex;
                #endregion

                #region get header line Pressure Label and Temperature Label
                // The first header line is stored as serial number, comma and date text rather
                // than as the raw bytes.
                headerLines.Add(header);
                header = "";
                fieldText = "";
                string lastField = "";
                // Reads the column-label line up to its line end.
                while (calibrationBlock[readIndex] != (byte)0x0a && calibrationBlock[readIndex] != (byte)0x0d)
                {
                    fieldText += Convert.ToChar(calibrationBlock[readIndex]);
                    lastField += Convert.ToChar(calibrationBlock[readIndex]);

                    if (Convert.ToChar(calibrationBlock[readIndex]) == ',')
                        lastField = "";

                    ++readIndex;
                }


                fieldInfo = lastField.Split(' ');

                ++readIndex;
                ++readIndex;

                headerLines.Add(fieldText);

                // The label line needs at least four non-empty comma-separated fields; with fewer,
                // the four labels on datFile stay unset. For example, Pressure, Temperature, Raw
                // P, Raw T gives trimmed labels in that order.
                fieldInfo = fieldText.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                if (fieldInfo != null)
                {
                    if (fieldInfo.Length >= 4)
                    {
                        pressureLabel = fieldInfo[0].Trim();
                        temperatureLabel = fieldInfo[1].Trim();
                        rawPressureLabel = fieldInfo[2].Trim();
                        rawTemperatureLabel = fieldInfo[3].Trim();
                        calibrationInfo.datFile.pressureLabel = pressureLabel;
                        calibrationInfo.datFile.temperatureLabel = temperatureLabel;
                        calibrationInfo.datFile.rawPressureLabel = rawPressureLabel;
                        calibrationInfo.datFile.rawTemperatureLabel = rawTemperatureLabel;
                    }
                }

                #endregion

                #region get header line CFF_NP and CFT_NP and P_NUNIT and T_NUNIT

                fieldText = "";

                // Reads the line carrying the fit orders.
                while (calibrationBlock[readIndex] != (byte)0x0a && calibrationBlock[readIndex] != (byte)0x0d)
                {
                    fieldText += Convert.ToChar(calibrationBlock[readIndex]);
                    ++readIndex;
                }
                ++readIndex;
                ++readIndex;

                // Every header line is collected in order for setHeaderLines.
                headerLines.Add(fieldText);
                // The fit orders default to 4 and are overwritten only when the matching key is
                // found in its expected column with a readable number.
                calibrationInfo.pressureNP = 4;
                calibrationInfo.pressureNT = 4;
                calibrationInfo.temperatureNP = 4;
                calibrationInfo.temperatureNT = 4;

                // Four or more comma-separated fields are needed, with the keys CFF_NT, CFF_NP,
                // CFT_NT and CFT_NP in that column order; a key in any other column is ignored.
                // Each field is split at colons and the text after the first colon is read, so
                // CFF_NT:3 sets pressureNT to 3, while CFF_NT with no value keeps the default.
                fieldInfo = fieldText.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                if (fieldInfo != null)
                {
                    if (fieldInfo.Length >= 4)
                    {
                        fieldText = fieldInfo[0];

                        if (fieldText.Contains("CFF_NT"))
                        {
                            keyValue = fieldText.Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (keyValue != null)
                            {
                                if (keyValue.Length >= 2)
                                {
                                    // double.TryParse here uses the current culture.
                                    // Convert.ToInt16 rounds a fractional order to the nearest
                                    // whole number with ties to even, so 2.5 gives 2. A value
                                    // outside the Int16 range throws and ends the parse through
                                    // the outer catch.
                                    if (double.TryParse(keyValue[1], out parsedOrder))
                                        calibrationInfo.pressureNT = Convert.ToInt16(parsedOrder);
                                }
                            }
                        }

                        fieldText = fieldInfo[1];

                        if (fieldText.Contains("CFF_NP"))
                        {
                            keyValue = fieldText.Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (keyValue != null)
                            {
                                if (keyValue.Length >= 2)
                                {
                                    if (double.TryParse(keyValue[1], out parsedOrder))
                                        calibrationInfo.pressureNP = Convert.ToInt16(parsedOrder);
                                }
                            }
                        }

                        fieldText = fieldInfo[2];

                        if (fieldText.Contains("CFT_NT"))
                        {
                            keyValue = fieldText.Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (keyValue != null)
                            {
                                if (keyValue.Length >= 2)
                                {
                                    if (double.TryParse(keyValue[1], out parsedOrder))
                                        calibrationInfo.temperatureNT = Convert.ToInt16(parsedOrder);
                                }
                            }
                        }

                        fieldText = fieldInfo[3];

                        if (fieldText.Contains("CFT_NP"))
                        {
                            keyValue = fieldText.Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (keyValue != null)
                            {
                                if (keyValue.Length >= 2)
                                {
                                    if (double.TryParse(keyValue[1], out parsedOrder))
                                        calibrationInfo.temperatureNP = Convert.ToInt16(parsedOrder);
                                }
                            }
                        }
                    }
                }
                #endregion

                // The fourth header line carries the units for the four columns.
                header = "";
                while (calibrationBlock[readIndex] != (byte)0x0a && calibrationBlock[readIndex] != (byte)0x0d)
                {
                    header += Convert.ToChar(calibrationBlock[readIndex]);
                    ++readIndex;
                }
                ++readIndex;
                ++readIndex;

                headerLines.Add(header);

                // With four or more fields, column 0 is stored as datFile.pressureUnitsLabel,
                // column 1 as temperatureUnitsLabel, column 2 as rawPressureUnitsLabel and column
                // 3 as rawTemperatureUnitsLabel. With fewer fields the units stay unset.
                fieldInfo = header.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (fieldInfo != null)
                {
                    if (fieldInfo.Length >= 4)
                    {
                        rawPressureUnitsLabel = fieldInfo[0].Trim();
                        rawTemperatureUnitsLabel = fieldInfo[1].Trim();
                        pressureUnitsLabel = fieldInfo[2].Trim();
                        temperatureUnitsLabel = fieldInfo[3].Trim();
                        calibrationInfo.datFile.pressureUnitsLabel = rawPressureUnitsLabel;
                        calibrationInfo.datFile.temperatureUnitsLabel = rawTemperatureUnitsLabel;
                        calibrationInfo.datFile.rawPressureUnitsLabel = pressureUnitsLabel;
                        calibrationInfo.datFile.rawTemperatureUnitsLabel = temperatureUnitsLabel;
                    }
                }
                #region get rest of file

                // fieldIndex counts columns modulo four across the whole data section; starting at
                // -1 puts the first value in column 0.
                fieldText = "";
                fieldIndex = -1;
                fieldText = "";
                // The data section runs to the end of the block or to the first 0xFF byte,
                // whichever comes first.
                for (cbi = readIndex; cbi < calibrationBlock.Length; cbi++)
                {
                    if (calibrationBlock[cbi] == (byte)0xff)
                        break;

                    // Tab, comma, space, LF and CR all separate values, and a run of separators
                    // yields no empty values because an empty fieldText is skipped. Columns are
                    // therefore assigned by value count, not by line, so each data row must hold
                    // exactly four values or every later row shifts.
                    if (calibrationBlock[cbi] != (byte)0x9 && calibrationBlock[cbi] != (byte)',' && calibrationBlock[cbi] != (byte)' ' && calibrationBlock[cbi] != (byte)'\n' && calibrationBlock[cbi] != (byte)'\r')
                    {
                        fieldText += Convert.ToChar(calibrationBlock[cbi]);
                    }
                    else
                    {
                        if (fieldText != "")
                        {
                            try
                            {
                                // The index moves on before conversion, so a value that fails to
                                // parse still uses up its column slot.
                                ++fieldIndex;
                                if (fieldIndex >= 4)
                                    fieldIndex = 0;
                                // Data values are parsed with englishCanadaCultureInfo rather than
                                // the current culture used for the fit orders.
                                switch (fieldIndex)
                                {
                                    case 0:
                                        rawPressure = Convert.ToDouble(fieldText, englishCanadaCultureInfo);
                                        break;
                                    case 1:
                                        rawTemperature = Convert.ToDouble(fieldText, englishCanadaCultureInfo);
                                        break;
                                    case 2:
                                        realPressure = Convert.ToDouble(fieldText, englishCanadaCultureInfo);
                                        break;
                                    case 3:
                                        realTemperature = Convert.ToDouble(fieldText, englishCanadaCultureInfo);
                                        break;
                                }

                                // A point is complete after its fourth value. For example, the row
                                // 1000.5 24.8 100.2 25.0 fills the four columns in order, and the
                                // point is stored once 25.0 is read.
                                if (fieldIndex >= 3)
                                {
                                    // A point is dropped when its third value is already anywhere
                                    // in rawPressureArray and its fourth value is already anywhere
                                    // in rawTemperatureArray, even if those matches came from
                                    // different points. With points ending 10, 20 and 30, 40
                                    // stored, a new point ending 10, 40 is dropped.
                                    if (!(rawPressureArray.Contains(realPressure) && rawTemperatureArray.Contains(realTemperature)))
                                    {
                                        // The first two values go into the real lists and the last
                                        // two into the raw lists, always all four together, so the
                                        // lists keep equal lengths and share indexes.
                                        realPressureArray.Add(rawPressure);
                                        realTemperatureArray.Add(rawTemperature);
                                        rawPressureArray.Add(realPressure);
                                        rawTemperatureArray.Add(realTemperature);
                                        // Minimum and maximum for each list are compared against
                                        // the starting values datFileObject supplies. The first
                                        // two columns feed the real ranges and the last two feed
                                        // the raw ranges.
                                        if (Convert.ToDouble(rawPressure, englishCanadaCultureInfo) < calibrationInfo.datFile.minimumRealPressure)
                                            calibrationInfo.datFile.minimumRealPressure = Convert.ToDouble(rawPressure, englishCanadaCultureInfo);
                                        if (Convert.ToDouble(rawPressure, englishCanadaCultureInfo) > calibrationInfo.datFile.maximumRealPressure)
                                            calibrationInfo.datFile.maximumRealPressure = Convert.ToDouble(rawPressure, englishCanadaCultureInfo);
                                        if (Convert.ToDouble(rawTemperature, englishCanadaCultureInfo) < calibrationInfo.datFile.minimumRealTemperature)
                                            calibrationInfo.datFile.minimumRealTemperature = Convert.ToDouble(rawTemperature, englishCanadaCultureInfo);
                                        if (Convert.ToDouble(rawTemperature, englishCanadaCultureInfo) > calibrationInfo.datFile.maximumRealTemperature)
                                            calibrationInfo.datFile.maximumRealTemperature = Convert.ToDouble(rawTemperature, englishCanadaCultureInfo);
                                        if (Convert.ToDouble(realPressure, englishCanadaCultureInfo) < calibrationInfo.datFile.minimumRawPressure)
                                            calibrationInfo.datFile.minimumRawPressure = Convert.ToDouble(realPressure, englishCanadaCultureInfo);
                                        if (Convert.ToDouble(realPressure, englishCanadaCultureInfo) > calibrationInfo.datFile.maximumRawPressure)
                                            calibrationInfo.datFile.maximumRawPressure = Convert.ToDouble(realPressure, englishCanadaCultureInfo);
                                        if (Convert.ToDouble(realTemperature, englishCanadaCultureInfo) < calibrationInfo.datFile.minimumRawTemperature)
                                            calibrationInfo.datFile.minimumRawTemperature = Convert.ToDouble(realTemperature, englishCanadaCultureInfo);
                                        if (Convert.ToDouble(realTemperature, englishCanadaCultureInfo) > calibrationInfo.datFile.maximumRawTemperature)
                                            calibrationInfo.datFile.maximumRawTemperature = Convert.ToDouble(realTemperature, englishCanadaCultureInfo);
                                    }
                                }
                            }
                            catch
                            {
                                // A failed conversion leaves the earlier value for that column in
                                // place. If it was the fourth column, no point is stored for that
                                // row.
                                if (fieldIndex >= 4)
                                    fieldIndex = 0;
                            }
                            // The text is cleared after each value, whether or not it parsed, so
                            // the next value starts fresh.
                            fieldText = "";
                        }
                    }
                }
                // A last value with no separator after it, at the end of the block or just before
                // a 0xFF byte, is handled here the same way as inside the loop.
                if (fieldText != "")
                {
                    try
                    {
                        ++fieldIndex;
                        if (fieldIndex >= 4)
                            fieldIndex = 0;
                        switch (fieldIndex)
                        {
                            case 0:
                                rawPressure = Convert.ToDouble(fieldText, englishCanadaCultureInfo);
                                break;
                            case 1:
                                rawTemperature = Convert.ToDouble(fieldText, englishCanadaCultureInfo);
                                break;
                            case 2:
                                realPressure = Convert.ToDouble(fieldText, englishCanadaCultureInfo);
                                break;
                            case 3:
                                realTemperature = Convert.ToDouble(fieldText, englishCanadaCultureInfo);
                                break;
                        }

                        if (fieldIndex >= 3)
                        {
                            if (!(rawPressureArray.Contains(realPressure) && rawTemperatureArray.Contains(realTemperature)))
                            {
                                realPressureArray.Add(rawPressure);
                                realTemperatureArray.Add(rawTemperature);
                                rawPressureArray.Add(realPressure);
                                rawTemperatureArray.Add(realTemperature);
                                if (Convert.ToDouble(rawPressure, englishCanadaCultureInfo) < calibrationInfo.datFile.minimumRealPressure)
                                    calibrationInfo.datFile.minimumRealPressure = Convert.ToDouble(rawPressure, englishCanadaCultureInfo);
                                if (Convert.ToDouble(rawPressure, englishCanadaCultureInfo) > calibrationInfo.datFile.maximumRealPressure)
                                    calibrationInfo.datFile.maximumRealPressure = Convert.ToDouble(rawPressure, englishCanadaCultureInfo);
                                if (Convert.ToDouble(rawTemperature, englishCanadaCultureInfo) < calibrationInfo.datFile.minimumRealTemperature)
                                    calibrationInfo.datFile.minimumRealTemperature = Convert.ToDouble(rawTemperature, englishCanadaCultureInfo);
                                if (Convert.ToDouble(rawTemperature, englishCanadaCultureInfo) > calibrationInfo.datFile.maximumRealTemperature)
                                    calibrationInfo.datFile.maximumRealTemperature = Convert.ToDouble(rawTemperature, englishCanadaCultureInfo);
                                if (Convert.ToDouble(realPressure, englishCanadaCultureInfo) < calibrationInfo.datFile.minimumRawPressure)
                                    calibrationInfo.datFile.minimumRawPressure = Convert.ToDouble(realPressure, englishCanadaCultureInfo);
                                if (Convert.ToDouble(realPressure, englishCanadaCultureInfo) > calibrationInfo.datFile.maximumRawPressure)
                                    calibrationInfo.datFile.maximumRawPressure = Convert.ToDouble(realPressure, englishCanadaCultureInfo);
                                if (Convert.ToDouble(realTemperature, englishCanadaCultureInfo) < calibrationInfo.datFile.minimumRawTemperature)
                                    calibrationInfo.datFile.minimumRawTemperature = Convert.ToDouble(realTemperature, englishCanadaCultureInfo);
                                if (Convert.ToDouble(realTemperature, englishCanadaCultureInfo) > calibrationInfo.datFile.maximumRawTemperature)
                                    calibrationInfo.datFile.maximumRawTemperature = Convert.ToDouble(realTemperature, englishCanadaCultureInfo);
                            }
                        }
                    }
                    catch
                    {
                        // When the last value fails to convert, the index moves on once more here,
                        // on top of the step taken before the conversion.
                        ++fieldIndex;
                        if (fieldIndex >= 4)
                            fieldIndex = 0;
                    }
                    fieldText = "";
                }

                #endregion

                // The serial number and date go onto datFile before the fits are built from it.
                calibrationInfo.datFile.serialNumber = serialNumber;
                calibrationInfo.datFile.calibrationDate = calibrationDate;
                calibrationInfo.datFile.setHeaderLines(headerLines);

                // New lists are filled index by index from the local ones, so datFile ends up with
                // its own lists of the stored points.
                calibrationInfo.datFile.rawPressureArray = new List<double>();
                calibrationInfo.datFile.rawTemperatureArray = new List<double>();
                calibrationInfo.datFile.realPressureArray = new List<double>();
                calibrationInfo.datFile.realTemperatureArray = new List<double>();

                for (cbi = 0; cbi < rawPressureArray.Count; cbi++)
                {
                    calibrationInfo.datFile.rawPressureArray.Add(rawPressureArray[cbi]);
                    calibrationInfo.datFile.rawTemperatureArray.Add(rawTemperatureArray[cbi]);
                    calibrationInfo.datFile.realPressureArray.Add(realPressureArray[cbi]);
                    calibrationInfo.datFile.realTemperatureArray.Add(realTemperatureArray[cbi]);
                }

                // The pressure and temperature ranges given to calibrationInfo come from the real
                // ranges, that is, from the first two data columns.
                calibrationInfo.serialNumber = serialNumber;
                calibrationInfo.calibrationDate = calibrationDate;
                calibrationInfo.minimumPressure = calibrationInfo.datFile.minimumRealPressure;
                calibrationInfo.minimumTemperature = calibrationInfo.datFile.minimumRealTemperature;
                calibrationInfo.maximumPressure = calibrationInfo.datFile.maximumRealPressure;
                calibrationInfo.maximumTemperature = calibrationInfo.datFile.maximumRealTemperature;

                // Set only once all header lines and the data have been read without an exception
                // reaching the outer catch.
                calibrationInfo.calibrationsOk = true;
            }
            catch
            {
                calibrationInfo.calibrationsOk = false;
            }

            // The fits are built only after a successful parse; on failure toolWaveCal and
            // toolPolyCal keep whatever they held before.
            if (calibrationInfo.calibrationsOk)
            {
                // The waveCal constructor receives calibrationsOk by reference, and the flag is
                // checked again afterwards to decide whether a polyCal is built.
                calibrationInfo.toolWaveCal = new waveCal(calibrationInfo.datFile, ref calibrationInfo.calibrationsOk);
                // Cleared first, so if the flag is false after the waveCal step, no polyCal from
                // an earlier call is left behind.
                calibrationInfo.toolPolyCal = null;
                if (calibrationInfo.calibrationsOk)
                {
                    // The polyCal takes the four fit orders read from the header, or their default
                    // of 4, plus two fixed 0.01 arguments. Its out parameter sets the final value
                    // of calibrationsOk.
                    calibrationInfo.toolPolyCal = new polyCal(calibrationInfo.datFile, calibrationInfo.pressureNP, calibrationInfo.pressureNT,
                        calibrationInfo.temperatureNP, calibrationInfo.temperatureNT, 0.01, 0.01, out calibrationInfo.calibrationsOk);
                    calibrationInfo.calibrationDate = calibrationInfo.datFile.calibrationDate;
                }
            }

            // True only when the parse succeeded, the flag was still set after the waveCal, and
            // the polyCal reported success.
            return calibrationInfo.calibrationsOk;
        }
    }
}
