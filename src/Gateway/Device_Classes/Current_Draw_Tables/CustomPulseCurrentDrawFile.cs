using System.Collections.Generic;

namespace Gateway.Device_Classes.Memory_Tools {
    /// <summary>
    /// Pulse board definition (read by the laf8 family, device 185): the tool it supports and its
    /// current-draw data.
    /// </summary>
    class CustomPulseCurrentDrawFile: genericCurrentDrawFile {
        public CustomPulseCurrentDrawFile() {
            englishCanadaCultureInfo = new System.Globalization.CultureInfo("en-CA");
            boardType = deviceResource.pulse;
            supportedTools = new List<string>();
            supportedTools.Add("Custom Pulse");
            if (ReadFile(deviceResource.Pulse_Current_Draw)) {
                equalizeArrayListSize();
                ValidCurrentDrawFile = true;
            } else {
                ValidCurrentDrawFile = false;
            }
        }
    }
}
