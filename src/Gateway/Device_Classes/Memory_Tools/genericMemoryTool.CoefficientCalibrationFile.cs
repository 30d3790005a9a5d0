/*
 * Parses a text calibration record, held as bytes, into two coefficient objects filled from two
 * consecutive sections, then builds a polyCal from them and records it with summary limits on the
 * shared calibrationInfo field. A single cursor walks the bytes, reading each field up to its line
 * break and stepping over CR LF. The fields must therefore appear in one fixed order, and each
 * read depends on where the previous one stopped. A separate method writes a dat file as CR LF
 * text lines after a 255 byte and pads the result with 255 bytes to sixteen pages. Two other
 * virtual hooks do nothing here.
 */
using System;

namespace Gateway.Device_Classes.Memory_Tools
{
    public partial class genericMemoryTool {
        /// <summary>
        /// Returns true only when both sections parse through to their last line. calibrationInfo
        /// is filled only on that path; a thrown error sets just its calibrationsOk flag to false.
        /// The cursor i is shared by every step, so a field that stops one byte early or late
        /// shifts every read after it.
        /// </summary>
        protected virtual bool parseCalibrationFileCoefficient(byte[] calibrationBlock) {
            string temporaryInfo = "";
            int i = 0;
            double[] coefficients = null;
            // This fixed starting value is a sentinel meaning no date was found. Every date parser
            // below leaves it unchanged on failure, and a later line in each section is tried as a
            // date only while it still holds.
            System.DateTime dt_pt = new System.DateTime(1899, 12, 30);
            // newCal_pt receives the first section and newCal_t the second; both are handed to
            // polyCal together once everything has been read.
            coefficientObject_PT newCal_pt = new coefficientObject_PT();
            coefficientObject_PT newCal_t = new coefficientObject_PT();

            try {
                // Skips any run of 255 bytes before the record, such as the leading 255 that
                // calibrationDatFileToBytes writes. An array made only of 255 bytes runs past its
                // end here, and the outer catch reports failure.
                if (calibrationBlock[i] == 255) {
                    while (calibrationBlock[i] == 255) {
                        i += 1;
                    }
                }

                // Skips a five-byte prefix when the byte at the cursor and the next one match
                // these values and the byte three ahead equals 1; the bytes two and four ahead are
                // not checked. The && stops early, so the byte three ahead is read only when the
                // first two match.
                if (calibrationBlock[i] == 0x37 && calibrationBlock[i + 1] == 0xA1 && calibrationBlock[i + 3] == 1) {
                    i += 5;
                }

                // Resets the sentinel so the fallback date check near the end of this section sees
                // only a date parsed in this section.
                dt_pt = new System.DateTime(1899, 12, 30);
                // Skips any 255 bytes that may sit between the prefix and the serial number.
                if (calibrationBlock[i] == 255) {
                    while (calibrationBlock[i] == 255) {
                        i += 1;
                    }
                }

                temporaryInfo = "";
                try {
                    // The serial number ends at a comma, space, LF or CR. The single & evaluates
                    // all four tests, so running off the array throws here and the method returns
                    // false at once, leaving calibrationInfo untouched.
                    while (calibrationBlock[i] != 44 & calibrationBlock[i] != 32 & calibrationBlock[i] != 10 &
                    calibrationBlock[i] != 13) {
                        temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                        i += 1;
                    }
                    newCal_pt.serialNumber = temporaryInfo;
                }
                catch (IndexOutOfRangeException) {
                    return false;
                }

                // Steps over the comma so the date field starts at its first character. If the
                // serial ended at a space or a line break, the cursor stays on that byte and the
                // date read starts there.
                if (calibrationBlock[i] == 44) {
                    i += 1;
                }

                temporaryInfo = "";
                try {
                    // The date text runs to the next comma, LF or CR. Unlike the serial number,
                    // spaces are kept so that formats such as "d MMM yyyy" can match.
                    while (calibrationBlock[i] != 44 & calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                        temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                        i += 1;
                    }
                    try {
                        // Formats are tried in order and the first that parses wins. The order is
                        // the device resource format, then day-first with a month name, slash or
                        // dash, then year-first with dash or slash, then a two-digit year, and
                        // finally a culture-aware Parse. Day-first slash text is therefore read
                        // day first unless the resource format matched earlier. If every attempt
                        // fails, dt_pt keeps the sentinel.
                        dt_pt = System.DateTime.ParseExact(temporaryInfo, deviceResource.standardCalibrationShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch {
                        try {
                            dt_pt = System.DateTime.ParseExact(temporaryInfo, "d MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch {
                            try {
                                dt_pt = System.DateTime.ParseExact(temporaryInfo, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch {
                                try {
                                    dt_pt = System.DateTime.ParseExact(temporaryInfo, "d-M-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch {
                                    try {
                                        dt_pt = System.DateTime.ParseExact(temporaryInfo, "yyyy-M-d", System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                    catch {
                                        try {
                                            dt_pt = System.DateTime.ParseExact(temporaryInfo, "yyyy/M/d", System.Globalization.CultureInfo.InvariantCulture);
                                        }
                                        catch {
                                            try {
                                                dt_pt = System.DateTime.ParseExact(temporaryInfo, "yy/M/d", System.Globalization.CultureInfo.InvariantCulture);
                                            }
                                            catch {
                                                try {
                                                    dt_pt = System.DateTime.Parse(temporaryInfo, englishCanadaCultureInfo);
                                                }
                                                catch {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Stored even when it is still the sentinel; the fallback check near the end
                    // of the section may replace it.
                    newCal_pt.calibrationDate = dt_pt;
                    // A comma after the date is consumed here, before the two-byte step below. Any
                    // exception in this block is swallowed and parsing continues from wherever the
                    // cursor stopped.
                    if (calibrationBlock[i] == 44) {
                        i += 1;
                    }
                }
                catch {
                }

                // Advances two bytes past the date line's terminator, assuming a CR LF pair. From
                // here every field is one line, read up to CR or LF and followed by exactly this
                // two-byte step.
                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                // CT and CU are kept as raw text. The fields after them are converted, and a blank
                // or non-numeric line makes Convert throw, which fails the whole parse through the
                // outer catch.
                newCal_pt.CT = temporaryInfo;

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.CU = temporaryInfo;

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767,
                // which also lands in the outer catch.
                newCal_pt.NT = Convert.ToInt16(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.PT = Convert.ToInt16(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.MT = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                // Convert.ToUInt32 throws on a negative or fractional value, failing the parse.
                newCal_pt.FTO = Convert.ToUInt32(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.NP = Convert.ToInt16(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.PP = Convert.ToInt16(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.MP = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.FPO = Convert.ToUInt32(temporaryInfo);

                i += 1;
                i += 1;
                // NT and NP set the grid size. With NT = 4 and NP = 4 the array holds (4 + 1) * (4
                // + 1) = 25 values, read one per line in stored order. The loop bound is the same
                // product minus one, so every slot is filled. NT or NP equal to -1 gives an empty
                // array and no coefficient lines are read.
                coefficients = new double[(newCal_pt.NP + 1) * (newCal_pt.NT + 1)];
                for (int j = 0; j <= (newCal_pt.NT + 1) * (newCal_pt.NP + 1) - 1; j++) {
                    temporaryInfo = "";
                    while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                        temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                        i += 1;
                    }
                    coefficients[j] = Convert.ToDouble(temporaryInfo);
                    // Each coefficient line is followed by the two-byte step, so after the last
                    // one the cursor already sits on the span line.
                    i += 1;
                    i += 1;
                }
                newCal_pt.coefficients = coefficients;

                // No two-byte step here, because the coefficient loop already made it.
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.span = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.zero = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                // TMIN, TMAX, PMIN and PMAX follow in that order. The summary at the end takes the
                // pressure limits from this section and the temperature limits from the second.
                newCal_pt.TMIN = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.TMAX = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.PMIN = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_pt.PMAX = Convert.ToDouble(temporaryInfo);

                // This line's text is used only as a fallback date. It is parsed with
                // englishCanadaCultureInfo only when the date field earlier in this section failed
                // every format. A failure here is ignored, leaving the sentinel in
                // calibrationDate.
                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                if (dt_pt == new System.DateTime(1899, 12, 30)) {
                    try {
                        dt_pt = System.DateTime.Parse(temporaryInfo, englishCanadaCultureInfo);
                        newCal_pt.calibrationDate = dt_pt;
                    }
                    catch {
                    }
                }

                // The last line of the section is read up to CR, LF or 255 and its text is
                // discarded. Stopping at 255 as well lets a section that runs straight into
                // padding still finish.
                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13 & calibrationBlock[i] != 255) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                // CR and LF are consumed separately, so the line may end in CR LF, LF alone or CR
                // alone. If it ended at 255, neither test matches and the skip below steps over
                // the padding.
                if (calibrationBlock[i] == 13) {
                    i += 1;
                }
                if (calibrationBlock[i] == 10) {
                    i += 1;
                }

                // Resets the sentinel so the second section's fallback check does not see the
                // first section's date.
                dt_pt = new System.DateTime(1899, 12, 30);
                // The second section repeats the first field for field, filling newCal_t instead,
                // with the same terminator rules and failure paths.
                if (calibrationBlock[i] == 255) {
                    while (calibrationBlock[i] == 255) {
                        i += 1;
                    }
                }

                temporaryInfo = "";
                try {
                    while (calibrationBlock[i] != 44 & calibrationBlock[i] != 32 & calibrationBlock[i] != 10 &
                    calibrationBlock[i] != 13) {
                        temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                        i += 1;
                    }
                    newCal_t.serialNumber = temporaryInfo;
                }
                catch (IndexOutOfRangeException) {
                    // Running off the array while reading the second serial also returns false
                    // straight away.
                    return false;
                }

                if (calibrationBlock[i] == 44) {
                    i += 1;
                }

                temporaryInfo = "";
                try {
                    while (calibrationBlock[i] != 44 & calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                        temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                        i += 1;
                    }
                    try {
                        dt_pt = System.DateTime.ParseExact(temporaryInfo, deviceResource.standardCalibrationShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch {
                        try {
                            dt_pt = System.DateTime.ParseExact(temporaryInfo, "d MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch {
                            try {
                                dt_pt = System.DateTime.ParseExact(temporaryInfo, "d/M/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch {
                                try {
                                    dt_pt = System.DateTime.ParseExact(temporaryInfo, "d-M-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch {
                                    try {
                                        dt_pt = System.DateTime.ParseExact(temporaryInfo, "yyyy-M-d", System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                    catch {
                                        try {
                                            dt_pt = System.DateTime.ParseExact(temporaryInfo, "yyyy/M/d", System.Globalization.CultureInfo.InvariantCulture);
                                        }
                                        catch {
                                            try {
                                                dt_pt = System.DateTime.ParseExact(temporaryInfo, "yy/M/d", System.Globalization.CultureInfo.InvariantCulture);
                                            }
                                            catch {
                                                try {
                                                    dt_pt = System.DateTime.Parse(temporaryInfo, englishCanadaCultureInfo);
                                                }
                                                catch {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    newCal_t.calibrationDate = dt_pt;
                    if (calibrationBlock[i] == 44) {
                        i += 1;
                    }
                }
                catch {
                }

                // Same two-byte step past a CR LF pair as in the first section.
                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.CT = temporaryInfo;

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.CU = temporaryInfo;

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.NT = Convert.ToInt16(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.PT = Convert.ToInt16(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.MT = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.FTO = Convert.ToUInt32(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.NP = Convert.ToInt16(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.PP = Convert.ToInt16(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.MP = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.FPO = Convert.ToUInt32(temporaryInfo);

                i += 1;
                i += 1;
                // Sized from this section's own NT and NP, so the two sections may have different
                // grid sizes.
                coefficients = new double[(newCal_t.NP + 1) * (newCal_t.NT + 1)];
                for (int j = 0; j <= (newCal_t.NT + 1) * (newCal_t.NP + 1) - 1; j++) {
                    temporaryInfo = "";
                    while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                        temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                        i += 1;
                    }
                    coefficients[j] = Convert.ToDouble(temporaryInfo);
                    i += 1;
                    i += 1;
                }
                newCal_t.coefficients = coefficients;

                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.span = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.zero = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.TMIN = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.TMAX = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.PMIN = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                newCal_t.PMAX = Convert.ToDouble(temporaryInfo);

                i += 1;
                i += 1;
                temporaryInfo = "";
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                // Same fallback as in the first section, now tested against the date parsed for
                // the second section.
                if (dt_pt == new System.DateTime(1899, 12, 30)) {
                    try {
                        dt_pt = System.DateTime.Parse(temporaryInfo, englishCanadaCultureInfo);
                        newCal_t.calibrationDate = dt_pt;
                    }
                    catch {
                    }
                }

                i += 1;
                i += 1;
                temporaryInfo = "";
                // After this final line the cursor is left past the record; no bytes after it are
                // examined.
                while (calibrationBlock[i] != 10 & calibrationBlock[i] != 13 & calibrationBlock[i] != 255) {
                    temporaryInfo += Convert.ToChar(calibrationBlock[i]);
                    i += 1;
                }
                if (calibrationBlock[i] == 13) {
                    i += 1;
                }
                if (calibrationBlock[i] == 10) {
                    i += 1;
                }
                // Both sections are fully parsed before polyCal is built, so a failure anywhere in
                // either one leaves toolPolyCal as it was.
                calibrationInfo.toolPolyCal = new polyCal(newCal_pt, newCal_t);

                // calibrationsOk becomes true only here, after every field has been read and
                // converted.
                calibrationInfo.calibrationsOk = true;
                // The serial number and date come from the first section; the second section's
                // serial and date are not copied.
                calibrationInfo.serialNumber = newCal_pt.serialNumber;
                calibrationInfo.calibrationDate = newCal_pt.calibrationDate;
                calibrationInfo.minimumPressure = newCal_pt.PMIN;
                calibrationInfo.minimumTemperature = newCal_t.TMIN;
                calibrationInfo.maximumPressure = newCal_pt.PMAX;
                calibrationInfo.maximumTemperature = newCal_t.TMAX;
                // Records the grid sizes of both sections; each section's coefficient count is (NP
                // + 1) * (NT + 1).
                calibrationInfo.pressureNP = newCal_pt.NP;
                calibrationInfo.pressureNT = newCal_pt.NT;
                calibrationInfo.temperatureNP = newCal_t.NP;
                calibrationInfo.temperatureNT = newCal_t.NT;
            }
            catch {
                // Reached for any exception not handled earlier: reading past the array end, a
                // conversion format or overflow error, or an array allocation with a negative
                // size. Values written to calibrationInfo by an earlier call are left in place.
                calibrationInfo.calibrationsOk = false;
            }
            // Returns the flag just set: true after a full parse, false after a thrown error.
            return calibrationInfo.calibrationsOk;
        }

        /// <summary>
        /// Has an empty body in this class, so the bytes and the ref object are left untouched
        /// unless a derived class overrides it.
        /// </summary>
        protected virtual void parseCalibrationFileCoefficient_EEPROM(byte[] EEPROMBytes, ref calibrationObject calibrationObject) {
        }

        /// <summary>
        /// Returns null in this class, so a caller relying on the base behaviour gets no bytes.
        /// </summary>
        protected virtual byte[] calibrationsToBytes(calibrationObject calibrationObject) {
            return null;
        }

        /// <summary>
        /// Builds a text image of the dat file. The image holds one 255 byte, then the serial
        /// number and date joined by a comma, three header lines and one line per sample, with each
        /// line ending in CR LF. It is then padded with 255 bytes. When datFile is null, the result
        /// is an empty array.
        /// </summary>
        protected virtual byte[] calibrationDatFileToBytes(calibrationObject calibrationObject) {
            System.Collections.Generic.List<byte> calibrationsByteList = new System.Collections.Generic.List<byte>();
            System.Collections.Generic.List<string> headerLinesList = new System.Collections.Generic.List<string>();
            byte[] fieldBytes;
            string line = "";
            if (calibrationObject.datFile != null) {
                headerLinesList = calibrationObject.datFile.getHeaderLines();
                // The image starts with one 255 byte; parseCalibrationFileCoefficient skips
                // leading 255 bytes like this one.
                calibrationsByteList.Add((byte)Convert.ToChar(255));
                fieldBytes = myTypeConversion.StringToByteArray(calibrationObject.datFile.serialNumber);
                for (int i = 0; i <= fieldBytes.Length - 1; i++) {
                    calibrationsByteList.Add(fieldBytes[i]);
                }
                calibrationsByteList.Add((byte)44);
                // The date is written with standardShortDateFormat in the invariant culture, so
                // month names and separators do not depend on the machine's culture.
                fieldBytes = myTypeConversion.StringToByteArray(calibrationObject.datFile.calibrationDate.ToString(deviceResource.standardShortDateFormat, System.Globalization.CultureInfo.InvariantCulture));
                for (int i = 0; i <= fieldBytes.Length - 1; i++) {
                    calibrationsByteList.Add(fieldBytes[i]);
                }
                calibrationsByteList.Add((byte)Convert.ToChar(13));
                calibrationsByteList.Add((byte)Convert.ToChar(10));
                // Header entries 1 to 3 of the source are copied, and entry 0 is replaced by the
                // serial and date line written above. A missing entry, or a null list, throws
                // inside the try, and the fixed default text is written in its place.
                try {
                    fieldBytes = myTypeConversion.StringToByteArray(headerLinesList[1]);
                }
                catch {
                    fieldBytes = myTypeConversion.StringToByteArray("Pressure, Temperature, Raw Press, Raw Temp");
                }
                for (int i = 0; i <= fieldBytes.Length - 1; i++) {
                    calibrationsByteList.Add(fieldBytes[i]);
                }
                calibrationsByteList.Add((byte)Convert.ToChar(13));
                calibrationsByteList.Add((byte)Convert.ToChar(10));
                try {
                    fieldBytes = myTypeConversion.StringToByteArray(headerLinesList[2]);
                }
                catch {
                    fieldBytes = myTypeConversion.StringToByteArray("CFF_NT:4, CFF_NP:4, CFT_NT:4, CFT_NP:4");
                }
                for (int i = 0; i <= fieldBytes.Length - 1; i++) {
                    calibrationsByteList.Add(fieldBytes[i]);
                }
                calibrationsByteList.Add((byte)Convert.ToChar(13));
                calibrationsByteList.Add((byte)Convert.ToChar(10));
                try {
                    fieldBytes = myTypeConversion.StringToByteArray(headerLinesList[3]);
                }
                catch {
                    fieldBytes = myTypeConversion.StringToByteArray("psiA, degC, counts, counts");
                }
                for (int i = 0; i <= fieldBytes.Length - 1; i++) {
                    calibrationsByteList.Add(fieldBytes[i]);
                }
                calibrationsByteList.Add((byte)Convert.ToChar(13));
                calibrationsByteList.Add((byte)Convert.ToChar(10));
                // The sample count comes from rawPressureArray. The other three arrays are indexed
                // with the same i, so each must hold at least as many entries; otherwise the
                // method throws, since nothing here catches it.
                for (int i = 0; i < calibrationObject.datFile.rawPressureArray.Count; i++) {
                    line = "";
                    // Values are formatted with englishCanadaCultureInfo and joined by comma and
                    // space. The order is real pressure, real temperature, raw pressure, raw
                    // temperature, matching the default header line.
                    line = line + Convert.ToString(calibrationObject.datFile.realPressureArray[i], englishCanadaCultureInfo) + ", ";
                    line = line + Convert.ToString(calibrationObject.datFile.realTemperatureArray[i], englishCanadaCultureInfo) + ", ";
                    line = line + Convert.ToString(calibrationObject.datFile.rawPressureArray[i], englishCanadaCultureInfo) + ", ";
                    line = line + Convert.ToString(calibrationObject.datFile.rawTemperatureArray[i], englishCanadaCultureInfo);
                    fieldBytes = myTypeConversion.StringToByteArray(line);
                    for (int j = 0; j <= fieldBytes.Length - 1; j++) {
                        calibrationsByteList.Add(fieldBytes[j]);
                    }
                    calibrationsByteList.Add((byte)Convert.ToChar(13));
                    calibrationsByteList.Add((byte)Convert.ToChar(10));
                }

                int contentLength = calibrationsByteList.Count;
                // The image fills sixteen pages. With a pageSize of 256 that is 4096 bytes, so
                // 1000 bytes of content gain 3096 padding bytes.
                int imageLength = 16 * pageSize;

                // Padding uses 255. If the content already reaches imageLength, the loop does not
                // run and nothing is cut off, so the result can be longer than sixteen pages.
                for (int i = contentLength; i <= imageLength - 1; i++) {
                    calibrationsByteList.Add(255);
                }
            }

            return calibrationsByteList.ToArray();
        }
    }
}
