using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Gateway.Device_Classes.Memory_Tools;

namespace Gateway
{
    /// <summary>
    /// A gauge's .dat calibration table: a "serial,date" line, three header lines (labels, fit
    /// orders, units), then one row per calibration point: real pressure, real temperature, raw
    /// pressure count, raw temperature count. Index i of the four arrays is one row.
    /// </summary>
    public class datFileObject
    {
        private static readonly CultureInfo englishCanadaCultureInfo = new CultureInfo("en-CA");

        public string serialNumber = "";
        public DateTime calibrationDate = new DateTime(1899, 12, 30);

        public string pressureLabel = "";
        public string temperatureLabel = "";
        public string rawPressureLabel = "";
        public string rawTemperatureLabel = "";
        public string pressureUnitsLabel = "";
        public string temperatureUnitsLabel = "";
        public string rawPressureUnitsLabel = "";
        public string rawTemperatureUnitsLabel = "";

        public List<double> realPressureArray = new List<double>();
        public List<double> realTemperatureArray = new List<double>();
        public List<double> rawPressureArray = new List<double>();
        public List<double> rawTemperatureArray = new List<double>();

        // The limits start inverted so the first row read sets both ends.
        public double minimumRealPressure = double.MaxValue;
        public double maximumRealPressure = double.MinValue;
        public double minimumRealTemperature = double.MaxValue;
        public double maximumRealTemperature = double.MinValue;
        public double minimumRawPressure = double.MaxValue;
        public double maximumRawPressure = double.MinValue;
        public double minimumRawTemperature = double.MaxValue;
        public double maximumRawTemperature = double.MinValue;

        // The header lines as read, the "serial,date" line first.
        private List<string> headerLines = new List<string>();

        public List<string> getHeaderLines()
        {
            return new List<string>(headerLines);
        }

        public void setHeaderLines(List<string> lines)
        {
            headerLines = new List<string>(lines);
        }

        public datFileObject deepCopy()
        {
            datFileObject copy = (datFileObject)this.MemberwiseClone();

            copy.realPressureArray = new List<double>(realPressureArray);
            copy.realTemperatureArray = new List<double>(realTemperatureArray);
            copy.rawPressureArray = new List<double>(rawPressureArray);
            copy.rawTemperatureArray = new List<double>(rawTemperatureArray);
            copy.headerLines = new List<string>(headerLines);

            return copy;
        }

        /// <summary>
        /// Writes the table as text in the layout the tools store in memory (and the .dat parser
        /// reads): "serial,date", the three header lines, then the rows, each line ending CR LF.
        /// </summary>
        public void saveDatFile(string fileName)
        {
            string[] defaultHeaderLines = new string[] { "", "Pressure, Temperature, Raw Press, Raw Temp", "CFF_NT:4, CFF_NP:4, CFT_NT:4, CFT_NP:4", "psiA, degC, counts, counts" };

            using (StreamWriter writer = new StreamWriter(fileName, false))
            {
                writer.NewLine = "\r\n";

                writer.WriteLine(serialNumber + "," + calibrationDate.ToString(deviceResource.standardShortDateFormat, CultureInfo.InvariantCulture));

                for (int i = 1; i <= 3; i++)
                {
                    writer.WriteLine(i < headerLines.Count ? headerLines[i] : defaultHeaderLines[i]);
                }

                for (int i = 0; i < rawPressureArray.Count; i++)
                {
                    writer.WriteLine(Convert.ToString(realPressureArray[i], englishCanadaCultureInfo) + ", "
                        + Convert.ToString(realTemperatureArray[i], englishCanadaCultureInfo) + ", "
                        + Convert.ToString(rawPressureArray[i], englishCanadaCultureInfo) + ", "
                        + Convert.ToString(rawTemperatureArray[i], englishCanadaCultureInfo));
                }
            }
        }
    }
}
