/*
 * Runs REG.exe against one fixed HKLM key by building command-line strings, hiding the console and
 * returning REG's standard output; getData then pulls a string value out of that output.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace Gateway
{
    public class registry
    {
        public void add(String name)
        {
            // The name is appended raw after the key path, so it must carry any REG switches the
            // command needs.
            String cmd = "ADD HKLM\\Software\\BravoNo\\Strahovski "+name;
            accessRegistry(cmd);
        }

        public String query(String name)
        {
            String cmd = "QUERY HKLM\\Software\\BravoNo\\Strahovski " + name;
            return accessRegistry(cmd);
        }

        public void update(String name,String value)
        {
            // Deleting first and then adding replaces the entry; name and value are joined with no
            // space, so the value must supply its own separator.
            String cmd = "DELETE HKLM\\Software\\BravoNo\\Strahovski /f " +name;
            accessRegistry(cmd);

            cmd = "ADD HKLM\\Software\\BravoNo\\Strahovski " + name+ value;
            accessRegistry(cmd);
        }

        public String getData(String _inStr)
        {
            int _index = _inStr.IndexOf("REG_SZ");

            if (_index < 0)
            {
                return null;
            }

            _index += 6; //length of "REG_SZ"

            // For "v REG_SZ abc\n", the index becomes 8, four characters " abc" remain after the
            // final one is dropped, and Trim yields "abc".
            _inStr = _inStr.Substring(_index,_inStr.Length - _index - 1);

            return _inStr.Trim();
        }

        private string accessRegistry(string cmd)
        {
            try
            {
                String output;
                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.StartInfo.CreateNoWindow = true;

                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.EnableRaisingEvents = false;
                myProcess.StartInfo.FileName = "REG.exe";
                myProcess.StartInfo.Arguments = cmd;
                myProcess.Start();
                // Output is read to the end before the wait, which is capped at one second; any
                // exception yields null.
                output = myProcess.StandardOutput.ReadToEnd();
                myProcess.WaitForExit(1000);

                return output;
            }
            catch
            {
                return null;
            }


        }                               //end accessRegistry funct

    }
}
