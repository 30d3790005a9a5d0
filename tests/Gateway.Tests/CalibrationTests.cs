using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Gateway.Device_Classes.Memory_Tools;
using Xunit;

namespace Gateway.Tests
{
    public class CalibrationTests
    {
        // A .dat table with two temperature plateaus (25 and 75 degC) of three pressure points.
        // Real values are linear in the raw counts:
        //   realT = (rawT - 500000) / 10000
        //   realP = (rawP - 2400000 - 1000 * (realT - 25)) / 100
        // so a 1x1 polynomial fits it exactly and interpolation between plateaus is exact too.
        private static datFileObject makeDatFile()
        {
            datFileObject datFile = new datFileObject();
            datFile.serialNumber = "12345";
            datFile.calibrationDate = new DateTime(2024, 3, 5);

            double[,] rows = new double[,]
            {
                // real P, real T, raw P, raw T
                { 0,     25, 2400000, 750000 },
                { 5000,  25, 2900000, 750000 },
                { 10000, 25, 3400000, 750000 },
                { 0,     75, 2450000, 1250000 },
                { 5000,  75, 2950000, 1250000 },
                { 10000, 75, 3450000, 1250000 },
            };

            for (int i = 0; i < rows.GetLength(0); i++)
            {
                datFile.realPressureArray.Add(rows[i, 0]);
                datFile.realTemperatureArray.Add(rows[i, 1]);
                datFile.rawPressureArray.Add(rows[i, 2]);
                datFile.rawTemperatureArray.Add(rows[i, 3]);
                datFile.minimumRealPressure = Math.Min(datFile.minimumRealPressure, rows[i, 0]);
                datFile.maximumRealPressure = Math.Max(datFile.maximumRealPressure, rows[i, 0]);
                datFile.minimumRealTemperature = Math.Min(datFile.minimumRealTemperature, rows[i, 1]);
                datFile.maximumRealTemperature = Math.Max(datFile.maximumRealTemperature, rows[i, 1]);
            }

            return datFile;
        }

        // Built the way the .dat calibration parser builds it: waveCal first, then polyCal.
        private static calibrationObject makeCalibration()
        {
            calibrationObject calibration = new calibrationObject();
            calibration.datFile = makeDatFile();
            calibration.toolWaveCal = new waveCal(calibration.datFile, ref calibration.calibrationsOk);
            Assert.True(calibration.calibrationsOk);
            calibration.toolPolyCal = new polyCal(calibration.datFile, 1, 1, 1, 1, 0.01, 0.01, out calibration.calibrationsOk);
            Assert.True(calibration.calibrationsOk);
            return calibration;
        }

        [Fact]
        public void ToolReadsItsCalibrationBlockIntoRealValues()
        {
            // A .dat gauge: the table in the image the tool writes to memory, read back as from
            // the gauge; its third header line sets 1x1 fits.
            calibrationObject written = new calibrationObject();
            written.datFile = makeDatFile();
            written.datFile.setHeaderLines(new List<string> { "", "Pressure, Temperature, Raw Press, Raw Temp", "CFF_NT:1, CFF_NP:1, CFT_NT:1, CFT_NP:1", "psiA, degC, counts, counts" });
            hadesProbe hades = new hadesProbe();
            double pressure = 0, temperature = 0;

            Assert.True(hades.read(hades.image(written)));
            Assert.Equal(0.0, hades.calibrationInfo.minimumPressure);
            Assert.Equal(10000.0, hades.calibrationInfo.maximumPressure);

            // Midway between the plateaus (50 degC): (2650000 - 2400000 - 25000) / 100 = 2250.
            hades.calibrationInfo.calculate_WaveCal(2650000, 1000000, ref pressure, ref temperature);
            Assert.Equal(2250.0, pressure, 6);
            Assert.Equal(50.0, temperature, 6);
            pressure = temperature = 0;
            hades.calibrationInfo.calculate_PolyCal(2650000, 1000000, ref pressure, ref temperature);
            Assert.Equal(2250.0, pressure, 3);
            Assert.Equal(50.0, temperature, 3);

            // A coefficient gauge: the fitted records in its memory image, read back.
            qm200Probe qm200 = new qm200Probe();
            pressure = temperature = 0;

            Assert.True(qm200.read(qm200.image(hades.calibrationInfo)));
            qm200.calibrationInfo.calculate_PolyCal(2650000, 1000000, ref pressure, ref temperature);
            Assert.Equal(2250.0, pressure, 3);
            Assert.Equal(50.0, temperature, 3);
        }

        [Fact]
        public void ToolHistoryShowsCalibratedExtremesOfEachJob()
        {
            UiThread.run(() =>
            {
                // The gauge's calibration as downloaded, and one job's extremes in raw counts.
                mainForm main = new mainForm();
                main.connectedMemoryTool = new HadesTool(208, 20, 0, 0, 0, 0, 0);
                calibrationObject calibration = makeCalibration();
                main.connectedMemoryTool.calibrationInfo = calibration;
                typeof(mainForm).GetField("deviceCalibrationInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, calibration);
                main.AlgorithmSelectionIndex = 1;   // WaveCal
                historyEntry entry = new historyEntry();
                entry.minimumPressure_PressureCount = 2400000;      // 0 psi at 25 degC
                entry.minimumPressure_TemperatureCount = 750000;
                entry.maximumPressure_PressureCount = 2650000;      // 2250 psi at 50 degC
                entry.maximumPressure_TemperatureCount = 1000000;
                entry.minimumTemperature_PressureCount = 2400000;
                entry.minimumTemperature_TemperatureCount = 750000;
                entry.maximumTemperature_PressureCount = 2650000;
                entry.maximumTemperature_TemperatureCount = 1000000;
                main.connectedMemoryTool.ToolHistoryList.Add(entry);

                toolHistoryForm history = new toolHistoryForm(main, main.connectedMemoryTool);
                history.update();

                Func<string, double> shown = name => double.Parse(((TextBox)history.Controls.Find(name, true)[0]).Text);
                Assert.Equal(0.0, shown("minimumPressureTextBox"), 3);
                Assert.Equal(2250.0, shown("maximumPressureTextBox"), 3);
                Assert.Equal(25.0, shown("minimumTemperatureTextBox"), 3);
                Assert.Equal(50.0, shown("maximumTemperatureTextBox"), 3);

                // kg/cm2 gauge: converted, less the atmosphere (held in that unit).
                main.PressureUnitsSelectionIndex = 9;
                main.AtmosphericValue = 1.0332;
                history.update();
                Assert.Equal(new unitConversion().psiToKgCm2(2250) - 1.0332, shown("maximumPressureTextBox"), 0);
            });
        }

        [Fact]
        public void CoefficientFilesWrittenThenReadGiveTheSameCoefficients()
        {
            calibrationObject calibration = makeCalibration();
            string cff = Path.GetTempFileName();
            string cft = Path.GetTempFileName();

            try
            {
                calibration.toolPolyCal.saveCoefficientFile(cff, cft);

                bool cffReady, cftReady;
                polyCal loaded = new polyCal(cff, cft, out cffReady, out cftReady);

                Assert.True(cffReady);
                Assert.True(cftReady);
                Assert.True(calibration.compareCoefficientObjects_PT(calibration.toolPolyCal.PressureCoefficients, loaded.PressureCoefficients));
                Assert.True(calibration.compareCoefficientObjects_PT(calibration.toolPolyCal.TemperatureCoefficients, loaded.TemperatureCoefficients));
            }
            finally
            {
                File.Delete(cff);
                File.Delete(cft);
            }
        }

        [Fact]
        public void TruncatedCoefficientFileIsNotReady()
        {
            string file = Path.GetTempFileName();

            try
            {
                File.WriteAllText(file, "12345 2024/03/05\r\nPressure\r\npsiA\r\n1\r\n1\r\n");
                coefficientObject_PT coefficients = new coefficientObject_PT();
                bool ready;

                Assert.False(coefficients.parseCoefficientFile(file, out ready));
                Assert.False(ready);
                Assert.Equal("", coefficients.serialNumber);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DeepCopyIsIndependentOfTheOriginal()
        {
            calibrationObject calibration = makeCalibration();
            calibrationObject copy = calibration.deepCopy();

            calibration.datFile.rawPressureArray[0] = 0;
            calibration.toolPolyCal.PressureCoefficients.coefficients[0] = 1;

            Assert.Equal(2400000.0, copy.datFile.rawPressureArray[0]);
            Assert.False(calibration.compareDatFiles(calibration.datFile, copy.datFile));
            Assert.False(calibration.compareCoefficientObjects_PT(calibration.toolPolyCal.PressureCoefficients, copy.toolPolyCal.PressureCoefficients));
        }
    }
}
