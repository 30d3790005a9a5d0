using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Gateway
{
    /// <summary>
    /// The list of the computer's serial ports, by friendly name ("USB Serial Port (COM3)"). The
    /// chosen port's number is reported back through the callback given to the constructor.
    /// </summary>
    public partial class portListForm : Form
    {
        private Action<int> setComPortNumber;

        public portListForm(Action<int> setComPortNumber)
        {
            InitializeComponent();
            this.setComPortNumber = setComPortNumber;
            this.Text = languageResource.str_ComPort;
            okBtn.Text = languageResource.str_OK;
        }

        public void setFormLocation(int left, int top)
        {
            this.Left = left;
            this.Top = top;
        }

        public void applyTheme(Color textColor)
        {
            portListBox.ForeColor = textColor;
        }

        //
        // Fills the list with the serial ports found now.
        //
        public void setFriendlyName()
        {
            int id = 0;
            setFriendlyName(ref id);
        }

        //
        // Fills the list with the serial ports found now; id returns how many were listed.
        //
        public void setFriendlyName(ref int id)
        {
            // The callback is the main window's setComPortNumber; that window's own scan lists the ports.
            List<string> friendlyPortNameList = ((mainForm)setComPortNumber.Target).getFriendlyNameList();
            refreshPortList(friendlyPortNameList);
            id = friendlyPortNameList.Count;
        }

        public void refreshPortList(List<string> friendlyPortNameList)
        {
            if (portListBox.InvokeRequired)
            {
                portListBox.Invoke(new Action<List<string>>(refreshPortList), friendlyPortNameList);
            }
            else
            {
                portListBox.Items.Clear();
                foreach (string portName in friendlyPortNameList)
                {
                    portListBox.Items.Add(portName);
                }
            }
        }

        //
        // Reports the number of the selected port ("... (COM3)" or "COM3" gives 3) and closes.
        //
        private void selectPort()
        {
            if (portListBox.SelectedItem != null)
            {
                Match comPort = Regex.Match(portListBox.SelectedItem.ToString(), @"COM(\d+)");
                if (comPort.Success)
                {
                    setComPortNumber(Convert.ToInt32(comPort.Groups[1].Value));
                    this.Close();
                }
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            selectPort();
        }

        private void portListBox_DoubleClick(object sender, EventArgs e)
        {
            selectPort();
        }
    }
}
