using System;
using System.Globalization;
using System.IO;

namespace Gateway
{
    /// <summary>
    /// One polynomial calibration record (CFF for pressure, CFT for temperature). The file holds
    /// one field a line, in the order the tools also store it in memory:
    /// "serial date", CT, CU, NT, PT, MT, FTO, NP, PP, MP, FPO, the (NT + 1) * (NP + 1)
    /// coefficients, span, zero, TMIN, TMAX, PMIN, PMAX, the date again and the serial again.
    /// </summary>
    public class coefficientObject_PT
    {
        // Numbers are written and read with a fixed culture so files move between machines.
        private static readonly CultureInfo englishCanadaCultureInfo = new CultureInfo("en-CA");

        // Date formats tried in turn on reading, the first match wins.
        private static readonly string[] calibrationDateFormats = new string[] { "yyyy/MM/dd", "yy-MM-dd", "d MMM yyyy", "d/M/yyyy", "d-M-yyyy", "yyyy-M-d", "yyyy/M/d", "yy/M/d" };

        // 30 Dec 1899 marks "no date".
        private static readonly DateTime noDate = new DateTime(1899, 12, 30);

        public string serialNumber;
        public DateTime calibrationDate;
        public string prefix;
        public string CT;   // calibration type
        public string CU;   // calibration units
        public int NT;      // polynomial order in temperature
        public int PT;      // temperature prescale algorithm
        public double MT;   // temperature multiplier
        public uint FTO;    // temperature offset
        public int NP;      // polynomial order in pressure
        public int PP;      // pressure prescale algorithm
        public double MP;   // pressure multiplier
        public uint FPO;    // pressure offset
        public double[] coefficients;
        public double span;
        public double zero;
        public double TMIN;
        public double TMAX;
        public double PMIN;
        public double PMAX;

        public coefficientObject_PT()
        {
            initializeCoefficientObj();
        }

        /// <summary>
        /// Sets an empty order-0 record: a single zero coefficient, unit span, zero offset.
        /// </summary>
        public void initializeCoefficientObj()
        {
            serialNumber = "";
            calibrationDate = noDate;
            prefix = "";
            CT = "";
            CU = "";
            NT = 0;
            PT = 1;
            MT = 1;
            FTO = 0;
            NP = 0;
            PP = 1;
            MP = 1;
            FPO = 0;
            coefficients = new double[1];
            span = 1;
            zero = 0;
            TMIN = 0;
            TMAX = 0;
            PMIN = 0;
            PMAX = 0;
        }

        public coefficientObject_PT deepCopy()
        {
            coefficientObject_PT copy = (coefficientObject_PT)this.MemberwiseClone();

            if (coefficients != null)
            {
                copy.coefficients = (double[])coefficients.Clone();
            }

            return copy;
        }

        #region Files

        public bool parseCoefficientFile(string fileName, out bool coefficientsReady)
        {
            coefficientsReady = false;

            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    return parseCoefficientFile(reader, out coefficientsReady);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a record in the file layout. The object changes only when the whole record reads;
        /// otherwise it keeps what it held and coefficientsReady is false.
        /// </summary>
        public bool parseCoefficientFile(StreamReader reader, out bool coefficientsReady)
        {
            coefficientsReady = false;

            try
            {
                coefficientObject_PT record = new coefficientObject_PT();
                string line;

                splitSerialAndDate(readField(reader, false), out record.serialNumber, out record.calibrationDate);
                record.CT = readField(reader);
                record.CU = readField(reader);
                record.NT = Convert.ToInt32(readField(reader), englishCanadaCultureInfo);
                record.PT = Convert.ToInt32(readField(reader), englishCanadaCultureInfo);
                record.MT = Convert.ToDouble(readField(reader), englishCanadaCultureInfo);
                record.FTO = Convert.ToUInt32(readField(reader), englishCanadaCultureInfo);
                record.NP = Convert.ToInt32(readField(reader), englishCanadaCultureInfo);
                record.PP = Convert.ToInt32(readField(reader), englishCanadaCultureInfo);
                record.MP = Convert.ToDouble(readField(reader), englishCanadaCultureInfo);
                record.FPO = Convert.ToUInt32(readField(reader), englishCanadaCultureInfo);

                record.coefficients = new double[(record.NT + 1) * (record.NP + 1)];
                for (int i = 0; i < record.coefficients.Length; i++)
                {
                    record.coefficients[i] = Convert.ToDouble(readField(reader), englishCanadaCultureInfo);
                }

                record.span = Convert.ToDouble(readField(reader), englishCanadaCultureInfo);
                record.zero = Convert.ToDouble(readField(reader), englishCanadaCultureInfo);
                record.TMIN = Convert.ToDouble(readField(reader), englishCanadaCultureInfo);
                record.TMAX = Convert.ToDouble(readField(reader), englishCanadaCultureInfo);
                record.PMIN = Convert.ToDouble(readField(reader), englishCanadaCultureInfo);
                record.PMAX = Convert.ToDouble(readField(reader), englishCanadaCultureInfo);

                // The trailing date line stands in for a header date that did not read.
                line = reader.ReadLine();
                if (line != null && record.calibrationDate == noDate)
                {
                    record.calibrationDate = parseCalibrationDate(line.Trim());
                }

                copyFrom(record);
                coefficientsReady = true;
            }
            catch
            {
                coefficientsReady = false;
            }

            return coefficientsReady;
        }

        /// <summary>
        /// Writes the record in the file layout, the dates in dateFormat.
        /// </summary>
        public void writeCoefficientFile(string fileName, string dateFormat)
        {
            using (StreamWriter writer = new StreamWriter(fileName, false))
            {
                writer.NewLine = "\r\n";

                writer.WriteLine(serialNumber + " " + calibrationDate.ToString(dateFormat, CultureInfo.InvariantCulture));
                writer.WriteLine(CT);
                writer.WriteLine(CU);
                writer.WriteLine(NT.ToString(englishCanadaCultureInfo));
                writer.WriteLine(PT.ToString(englishCanadaCultureInfo));
                writer.WriteLine(MT.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(FTO.ToString(englishCanadaCultureInfo));
                writer.WriteLine(NP.ToString(englishCanadaCultureInfo));
                writer.WriteLine(PP.ToString(englishCanadaCultureInfo));
                writer.WriteLine(MP.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(FPO.ToString(englishCanadaCultureInfo));

                for (int i = 0; i < (NT + 1) * (NP + 1); i++)
                {
                    writer.WriteLine(coefficients[i].ToString("R", englishCanadaCultureInfo));
                }

                writer.WriteLine(span.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(zero.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(TMIN.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(TMAX.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(PMIN.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(PMAX.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(calibrationDate.ToString(dateFormat, CultureInfo.InvariantCulture));
                writer.WriteLine(serialNumber);
            }
        }

        private void copyFrom(coefficientObject_PT record)
        {
            serialNumber = record.serialNumber;
            calibrationDate = record.calibrationDate;
            CT = record.CT;
            CU = record.CU;
            NT = record.NT;
            PT = record.PT;
            MT = record.MT;
            FTO = record.FTO;
            NP = record.NP;
            PP = record.PP;
            MP = record.MP;
            FPO = record.FPO;
            coefficients = record.coefficients;
            span = record.span;
            zero = record.zero;
            TMIN = record.TMIN;
            TMAX = record.TMAX;
            PMIN = record.PMIN;
            PMAX = record.PMAX;
        }

        #endregion

        #region Shared readers (also used by coefficientObject_V)

        /// <summary>
        /// The next line without its surrounding blanks (only the trailing ones when trimStart is
        /// false, so an empty serial number still leaves the date second on the first line); the
        /// end of the file is an error.
        /// </summary>
        internal static string readField(StreamReader reader, bool trimStart = true)
        {
            string line = reader.ReadLine();

            if (line == null)
            {
                throw new EndOfStreamException();
            }

            return trimStart ? line.Trim() : line.TrimEnd();
        }

        /// <summary>
        /// The first line holds the serial number, then a comma or a blank, then the date.
        /// </summary>
        internal static void splitSerialAndDate(string line, out string serial, out DateTime date)
        {
            int separator = line.IndexOfAny(new char[] { ',', ' ' });

            if (separator < 0)
            {
                serial = line;
                date = noDate;
                return;
            }

            serial = line.Substring(0, separator);
            date = parseCalibrationDate(line.Substring(separator + 1).Trim());
        }

        /// <summary>
        /// Tries the known calibration date formats, then the fixed culture; 30 Dec 1899 when
        /// nothing reads.
        /// </summary>
        internal static DateTime parseCalibrationDate(string text)
        {
            DateTime date;

            if (DateTime.TryParseExact(text, calibrationDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date;
            }

            if (DateTime.TryParse(text, englishCanadaCultureInfo, DateTimeStyles.None, out date))
            {
                return date;
            }

            return noDate;
        }

        #endregion
    }
}
