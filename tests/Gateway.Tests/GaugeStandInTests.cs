using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Gateway.Device_Classes.Memory_Tools;
using Xunit;

namespace Gateway.Tests
{
    // The program's own tool code against stubs/gaugeStandIn (a Hades gauge, device 208, model 21)
    // on a pseudo-terminal linked as COM47 in the working folder, reached through the serial port
    // stand-in in stubs/SerialPort.
    public class GaugeStandInTests : IDisposable
    {
        private const int port = 47;
        private readonly string folder = Directory.GetCurrentDirectory();
        private readonly string image = Path.Combine(Path.GetTempPath(), "gaugeStandInTest-" + Guid.NewGuid().ToString("N") + ".bin");
        private readonly Process gauge;

        public GaugeStandInTests()
        {
            string script = Path.Combine(Path.GetDirectoryName(thisFile()), "../../stubs/gaugeStandIn/gaugeStandIn.py");
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + script + "\" \"" + image + "\" --port " + port + " --folder \"" + folder + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            gauge = Process.Start(start);
            // The stand-in says one line once the port is linked.
            gauge.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            gauge.Kill();
            gauge.WaitForExit();
            File.Delete(Path.Combine(folder, "COM" + port));
            File.Delete(image);
        }

        private static string thisFile([CallerFilePath] string path = "")
        {
            return path;
        }

        // Connect's first step: the version request, wrapped in :EPC, and its answer parsed into
        // the device ID, model and firmware date mainForm picks the tool class by.
        [Fact]
        public void ReadDeviceIDFromTheStandInGauge()
        {
            genericMemoryTool tool = new genericMemoryTool(s => { }, (s, i) => { }, (s, i) => true, (s, i) => { }, i => { }, j => { }, () => { }, s => { }, () => { }, 2, 1.0, 5);
            int deviceID = 0, model = 0, firmwareDateEncoding = 0;
            DateTime firmwareDate = DateTime.MinValue;

            Assert.True(tool.readDeviceID(port, ref deviceID, ref model, ref firmwareDateEncoding, ref firmwareDate));
            Assert.Equal(208, deviceID);
            Assert.Equal(21, model);
            Assert.Equal(new DateTime(2021, 7, 15), firmwareDate);
        }

        // Device information written by one tool (erase, line writes, on both chips) is what a
        // second tool reads back from the gauge (block reads).
        [Fact]
        public void DeviceInformationWrittenIsReadBack()
        {
            HadesTool writer = new HadesTool(s => { }, (s, i) => { }, (s, i) => true, (s, i) => { }, i => { }, j => { }, () => { }, s => { }, () => { }, 2, 1.0, 115200, 5, 208, 21, 44392, 0, 365, 0, 0);
            writer.deviceInfo.serialNumber = "SN4711";
            writer.deviceInfo.comments = "stand-in";
            Assert.True(writer.connect(port));
            Assert.True(writer.writeDeviceInformation(port));

            HadesTool reader = new HadesTool(s => { }, (s, i) => { }, (s, i) => true, (s, i) => { }, i => { }, j => { }, () => { }, s => { }, () => { }, 2, 1.0, 115200, 5, 208, 21, 44392, 0, 365, 0, 0);
            Assert.True(reader.readDeviceInformation(port));
            Assert.Equal("SN4711", reader.deviceInfo.serialNumber);
            Assert.Equal("stand-in", reader.deviceInfo.comments);
        }
    }
}
