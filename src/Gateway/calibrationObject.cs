using System;

namespace Gateway
{
    /// <summary>
    /// What a gauge's calibration block yields: serial number, date, limits, the .dat table and
    /// the models built from it (toolPolyCal from coefficients, toolWaveCal from the table), and
    /// the real pressure and temperature they give for raw counts.
    /// </summary>
    public class calibrationObject
    {
        // Fields, not properties: the parsers pass calibrationsOk by ref and out.
        public bool calibrationsOk = false;
        // Set by a gauge read that finds the calibration memory empty; calibrations loaded from
        // files are never blank.
        public bool calibrationsBlank = false;

        public string serialNumber = "";
        // 30 Dec 1899 (OA date 0) marks "no date".
        public DateTime calibrationDate = new DateTime(1899, 12, 30);

        public double minimumPressure = 0;
        public double maximumPressure = 0;
        public double minimumTemperature = 0;
        public double maximumTemperature = 0;

        // Polynomial orders of the pressure (CFF) and temperature (CFT) fits.
        public int pressureNP = 4;
        public int pressureNT = 4;
        public int temperatureNP = 4;
        public int temperatureNT = 4;

        public datFileObject datFile = null;
        public polyCal toolPolyCal = null;
        public waveCal toolWaveCal = null;

        /// <summary>
        /// Real pressure and temperature from the coefficients; both are left unchanged when there
        /// are none.
        /// </summary>
        public void calculate_PolyCal(double rawPressure, double rawTemperature, ref double realPressure, ref double realTemperature)
        {
            if (toolPolyCal != null)
            {
                toolPolyCal.calculate(rawPressure, rawTemperature, ref realPressure, ref realTemperature);
            }
        }

        /// <summary>
        /// Real pressure and temperature interpolated from the .dat table; both are left unchanged
        /// when there is no table.
        /// </summary>
        public void calculate_WaveCal(double rawPressure, double rawTemperature, ref double realPressure, ref double realTemperature)
        {
            if (toolWaveCal != null)
            {
                toolWaveCal.calculate(rawPressure, rawTemperature, ref realPressure, ref realTemperature);
            }
        }

        public calibrationObject deepCopy()
        {
            calibrationObject copy = (calibrationObject)this.MemberwiseClone();

            if (datFile != null)
            {
                copy.datFile = datFile.deepCopy();
            }

            if (toolPolyCal != null)
            {
                copy.toolPolyCal = toolPolyCal.deepCopy();
            }

            // toolWaveCal is never changed once built, so the copy shares it.

            return copy;
        }

        /// <summary>
        /// True when both tables hold the same serial number, calibration day and rows. Two
        /// missing tables are equal; one missing is not.
        /// </summary>
        public bool compareDatFiles(datFileObject datFile1, datFileObject datFile2)
        {
            if (datFile1 == null || datFile2 == null)
            {
                return datFile1 == datFile2;
            }

            if (datFile1.serialNumber != datFile2.serialNumber || datFile1.calibrationDate.Date != datFile2.calibrationDate.Date)
            {
                return false;
            }

            return sameValues(datFile1.realPressureArray.ToArray(), datFile2.realPressureArray.ToArray())
                && sameValues(datFile1.realTemperatureArray.ToArray(), datFile2.realTemperatureArray.ToArray())
                && sameValues(datFile1.rawPressureArray.ToArray(), datFile2.rawPressureArray.ToArray())
                && sameValues(datFile1.rawTemperatureArray.ToArray(), datFile2.rawTemperatureArray.ToArray());
        }

        /// <summary>
        /// True when both records hold the same fields and coefficients. Two missing records are
        /// equal; one missing is not.
        /// </summary>
        public bool compareCoefficientObjects_PT(coefficientObject_PT coefficients1, coefficientObject_PT coefficients2)
        {
            if (coefficients1 == null || coefficients2 == null)
            {
                return coefficients1 == coefficients2;
            }

            return coefficients1.serialNumber == coefficients2.serialNumber
                && coefficients1.calibrationDate.Date == coefficients2.calibrationDate.Date
                && coefficients1.CT == coefficients2.CT
                && coefficients1.CU == coefficients2.CU
                && coefficients1.NT == coefficients2.NT
                && coefficients1.PT == coefficients2.PT
                && coefficients1.MT == coefficients2.MT
                && coefficients1.FTO == coefficients2.FTO
                && coefficients1.NP == coefficients2.NP
                && coefficients1.PP == coefficients2.PP
                && coefficients1.MP == coefficients2.MP
                && coefficients1.FPO == coefficients2.FPO
                && sameValues(coefficients1.coefficients, coefficients2.coefficients)
                && coefficients1.span == coefficients2.span
                && coefficients1.zero == coefficients2.zero
                && coefficients1.TMIN == coefficients2.TMIN
                && coefficients1.TMAX == coefficients2.TMAX
                && coefficients1.PMIN == coefficients2.PMIN
                && coefficients1.PMAX == coefficients2.PMAX;
        }

        private static bool sameValues(double[] values1, double[] values2)
        {
            if (values1 == null || values2 == null)
            {
                return values1 == values2;
            }

            if (values1.Length != values2.Length)
            {
                return false;
            }

            for (int i = 0; i < values1.Length; i++)
            {
                if (values1[i] != values2[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
