/*
 * Sets up the laf8 current-draw table. The constructor records the board type and five supported
 * tool names, then reads deviceResource.Laf8_Current_Draw through the base ReadFile. It sets
 * ValidCurrentDrawFile from whether that read succeeded, and equalizes list sizes first when it
 * did.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using Gateway.Device_Classes.Memory_Tools;

namespace Gateway;
class Laf8CurrentDrawFile : genericCurrentDrawFile
{
    public Laf8CurrentDrawFile()
    {
        englishCanadaCultureInfo = new CultureInfo("en-CA");

        boardType = deviceResource.laf8;
        supportedTools = new List<string>();
        supportedTools.Add("Frac Tool");
        supportedTools.Add("La Bomba");
        supportedTools.Add("Shortline");
        supportedTools.Add("Slimline");
        supportedTools.Add("Pressure Pilot");

        if (ReadFile(deviceResource.Laf8_Current_Draw))
        {
            equalizeArrayListSize();
            ValidCurrentDrawFile = true;
        }
        else
        {
            ValidCurrentDrawFile = false;
        }
    }
}
