using System;
using System.Collections.Generic;

namespace Gateway
{
    /// <summary>
    /// A vibration calibration table: one row per calibration point, real vibration, real
    /// temperature, raw vibration count and raw temperature count. Index i of the four arrays is
    /// one row.
    /// </summary>
    public class vdatFileObject
    {
        public string serialNumber = "";
        public DateTime calibrationDate = new DateTime(1899, 12, 30);

        public string vibrationLabel = "";
        public string vibrationUnitsLabel = "";

        public List<double> realVibrationArray = new List<double>();
        public List<double> realTemperatureArray = new List<double>();
        public List<double> rawVibrationArray = new List<double>();
        public List<double> rawTemperatureArray = new List<double>();

        // The limits start inverted, as in datFileObject.
        public double minimumRealVibration = double.MaxValue;
        public double maximumRealVibration = double.MinValue;
        public double minimumRealTemperature = double.MaxValue;
        public double maximumRealTemperature = double.MinValue;
        // Frequency range the vibration calibration covers.
        public double minimumRealVibration_Freq = 0;
        public double maximumRealVibration_Freq = 0;
    }
}
