using System;
using System.Globalization;
using System.IO;

namespace Gateway
{
    /// <summary>
    /// One polynomial vibration calibration record, in the layout of coefficientObject_PT with
    /// vibration in place of pressure: "serial date", CT, CU, NT, PT, MT, FTO, NV, PV, MV, FVO,
    /// the (NT + 1) * (NV + 1) coefficients, span, zero, TMIN, TMAX, VMIN, VMAX, VMIN_Freq,
    /// VMAX_Freq, the date again and the serial again.
    /// </summary>
    public class coefficientObject_V
    {
        private static readonly CultureInfo englishCanadaCultureInfo = new CultureInfo("en-CA");

        private static readonly DateTime noDate = new DateTime(1899, 12, 30);

        public string serialNumber;
        public DateTime calibrationDate;
        public string CT;   // calibration type
        public string CU;   // calibration units
        public int NT;      // polynomial order in temperature
        public int PT;      // temperature prescale algorithm
        public double MT;   // temperature multiplier
        public uint FTO;    // temperature offset
        public int NV;      // polynomial order in vibration
        public int PV;      // vibration prescale algorithm
        public double MV;   // vibration multiplier
        public uint FVO;    // vibration offset
        public double[] coefficients;
        public double span;
        public double zero;
        public double TMIN;
        public double TMAX;
        public double VMIN;
        public double VMAX;
        public double VMIN_Freq;
        public double VMAX_Freq;

        public coefficientObject_V()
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
            CT = "";
            CU = "";
            NT = 0;
            PT = 1;
            MT = 1;
            FTO = 0;
            NV = 0;
            PV = 1;
            MV = 1;
            FVO = 0;
            coefficients = new double[1];
            span = 1;
            zero = 0;
            TMIN = 0;
            TMAX = 0;
            VMIN = 0;
            VMAX = 0;
            VMIN_Freq = 0;
            VMAX_Freq = 0;
        }

        public coefficientObject_V deepCopy()
        {
            coefficientObject_V copy = (coefficientObject_V)this.MemberwiseClone();

            if (coefficients != null)
            {
                copy.coefficients = (double[])coefficients.Clone();
            }

            return copy;
        }

        public bool parseCoefficientFile(string fileName)
        {
            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    return parseCoefficientFile(reader);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a record in the file layout. The object changes only when the whole record reads.
        /// </summary>
        public bool parseCoefficientFile(StreamReader reader)
        {
            try
            {
                coefficientObject_V record = new coefficientObject_V();
                string line;

                coefficientObject_PT.splitSerialAndDate(coefficientObject_PT.readField(reader, false), out record.serialNumber, out record.calibrationDate);
                record.CT = coefficientObject_PT.readField(reader);
                record.CU = coefficientObject_PT.readField(reader);
                record.NT = Convert.ToInt32(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.PT = Convert.ToInt32(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.MT = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.FTO = Convert.ToUInt32(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.NV = Convert.ToInt32(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.PV = Convert.ToInt32(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.MV = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.FVO = Convert.ToUInt32(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);

                record.coefficients = new double[(record.NT + 1) * (record.NV + 1)];
                for (int i = 0; i < record.coefficients.Length; i++)
                {
                    record.coefficients[i] = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                }

                record.span = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.zero = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.TMIN = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.TMAX = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.VMIN = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.VMAX = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.VMIN_Freq = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);
                record.VMAX_Freq = Convert.ToDouble(coefficientObject_PT.readField(reader), englishCanadaCultureInfo);

                // The trailing date line stands in for a header date that did not read.
                line = reader.ReadLine();
                if (line != null && record.calibrationDate == noDate)
                {
                    record.calibrationDate = coefficientObject_PT.parseCalibrationDate(line.Trim());
                }

                serialNumber = record.serialNumber;
                calibrationDate = record.calibrationDate;
                CT = record.CT;
                CU = record.CU;
                NT = record.NT;
                PT = record.PT;
                MT = record.MT;
                FTO = record.FTO;
                NV = record.NV;
                PV = record.PV;
                MV = record.MV;
                FVO = record.FVO;
                coefficients = record.coefficients;
                span = record.span;
                zero = record.zero;
                TMIN = record.TMIN;
                TMAX = record.TMAX;
                VMIN = record.VMIN;
                VMAX = record.VMAX;
                VMIN_Freq = record.VMIN_Freq;
                VMAX_Freq = record.VMAX_Freq;

                return true;
            }
            catch
            {
                return false;
            }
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
                writer.WriteLine(NV.ToString(englishCanadaCultureInfo));
                writer.WriteLine(PV.ToString(englishCanadaCultureInfo));
                writer.WriteLine(MV.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(FVO.ToString(englishCanadaCultureInfo));

                for (int i = 0; i < (NT + 1) * (NV + 1); i++)
                {
                    writer.WriteLine(coefficients[i].ToString("R", englishCanadaCultureInfo));
                }

                writer.WriteLine(span.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(zero.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(TMIN.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(TMAX.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(VMIN.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(VMAX.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(VMIN_Freq.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(VMAX_Freq.ToString("R", englishCanadaCultureInfo));
                writer.WriteLine(calibrationDate.ToString(dateFormat, CultureInfo.InvariantCulture));
                writer.WriteLine(serialNumber);
            }
        }
    }
}
