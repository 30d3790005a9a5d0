/*
 * Sets up the current-draw data for the hades board. It fixes the culture, the board type and six
 * supported tool names, then loads the Hades current-draw resource through the inherited ReadFile.
 */
using System.Collections.Generic;
using Gateway.Device_Classes.Memory_Tools;

namespace Gateway;
class HadesCurrentDrawFile : genericCurrentDrawFile
{
    public HadesCurrentDrawFile()
    {
        englishCanadaCultureInfo = new System.Globalization.CultureInfo("en-CA");
        boardType = deviceResource.hades;
        supportedTools = new List<string>();
        supportedTools.Add("Frac Tool (Plus)");
        supportedTools.Add("La Bomba (Plus)");
        supportedTools.Add("Shortline (Plus)");
        supportedTools.Add("Slimline (Plus)");
        supportedTools.Add("Side Pocket Tool");
        supportedTools.Add("Pressure Pilot (Plus)");
        // Only a successful read equalizes the list sizes and marks the file valid. Otherwise
        // ValidCurrentDrawFile is set to false.
        if (ReadFile(deviceResource.Hades_Current_Draw))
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
