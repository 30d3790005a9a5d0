/*
 * Sets up the current-draw table for the quartz200C board type: it lists four supported tool
 * models, reads the Quartz_200C_Current_Draw resource, and records whether that read succeeded.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Gateway.Device_Classes.Memory_Tools {
    class Quartz200CurrentDrawFile: genericCurrentDrawFile {
        public Quartz200CurrentDrawFile()
            : base() {
            englishCanadaCultureInfo = new System.Globalization.CultureInfo("en-CA");
            boardType = Memory_Tools.deviceResource.quartz200C;
            supportedTools = new List<string>();
            supportedTools.Add("QM200");
            supportedTools.Add("QM200EX");
            supportedTools.Add("QM200S");
            supportedTools.Add("QM200L");
            // ValidCurrentDrawFile follows ReadFile's result, and equalizeArrayListSize runs only
            // after a successful read, so it is skipped when reading fails.
            if (ReadFile(Gateway.Device_Classes.Memory_Tools.deviceResource.Quartz_200C_Current_Draw)) {
                equalizeArrayListSize();
                ValidCurrentDrawFile = true;
            } else {
                ValidCurrentDrawFile = false;
            }
        }
    }
}
