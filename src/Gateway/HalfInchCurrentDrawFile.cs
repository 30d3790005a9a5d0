/*
 * Sets up the base current-draw file handler for the half-inch board by fixing its culture, board
 * type and single supported tool, then reads the half-inch resource and marks the file valid only
 * when that read succeeds.
 */
using System.Collections.Generic;
using System.Globalization;

using Gateway.Device_Classes.Memory_Tools;

namespace Gateway
{
    namespace Device_Classes.Memory_Tools
    {
        internal class HalfInchCurrentDrawFile : genericCurrentDrawFile
        {
            public HalfInchCurrentDrawFile()
            {
                englishCanadaCultureInfo = new CultureInfo("en-CA");
                boardType = deviceResource.halfInch;

                supportedTools = new List<string>();
                supportedTools.Add("Ultra Slimline");

                // Fields are set before the read; list sizes are equalized only after a successful
                // read.
                if (ReadFile(deviceResource.HalfInch_Current_Draw))
                {
                    equalizeArrayListSize();
                    ValidCurrentDrawFile = true;
                }
                else
                {
                    // A failed read leaves the file marked invalid.
                    ValidCurrentDrawFile = false;
                }
            }
        }
    }
}
