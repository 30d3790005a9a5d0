// Stand-in for the part of System.Management (WMI) the program uses, compiled into the program when it is
// built under Mono (see src/Gateway.csproj): Mono's ManagementObjectSearcher.Get() throws
// NotImplementedException. It answers the one query the program makes, Win32_PnpEntity, with one
// "USB COM Port 1D6B (COMn)" device (the gauge's USB interface name, deviceResource.USBDeviceNameGeneric, which
// automatic detection looks for) for each port SerialPort.GetPortNames() finds (under Mono the stand-in in
// stubs/SerialPort: the COM* entries of the working folder). Defined in the framework's namespace, so the
// program's own code uses it unchanged (warning CS0436, which the project silences).
using System.Collections.Generic;
using System.IO.Ports;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly string name;

        public ManagementObject(string name)
        {
            this.name = name;
        }

        // The program asks for "Name" alone.
        public object GetPropertyValue(string propertyName)
        {
            return name;
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public List<ManagementObject> Get()
        {
            List<ManagementObject> devices = new List<ManagementObject>();
            if (queryString.IndexOf("Win32_PnpEntity", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                foreach (string portName in SerialPort.GetPortNames())
                {
                    devices.Add(new ManagementObject("USB COM Port 1D6B (" + portName + ")"));
                }
            }
            return devices;
        }

        public void Dispose()
        {
        }
    }
}
