using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gateway
{
    /// <summary>
    /// Asks for the start date and time a downloaded job is referenced to.
    /// </summary>
    public partial class dateTimeForm : Form
    {
        public dateTimeForm(mainForm mainFormInstance)
        {
            InitializeComponent();
            this.Text = languageResource.str_EnterStartDateAndTime;
            startTimeLbl.Text = languageResource.str_StartTime + ":";
            okBtn.Text = languageResource.str_OK;
        }

        //
        // Shows the window with startDateTime filled in and returns the date and time the user
        // confirms with OK. Cancel returns the OLE Automation date 0, which callers take as a cancel.
        //
        public DateTime showForm(DateTime startDateTime, IWin32Window owner)
        {
            startDateDateTimePicker.Value = startDateTime;
            startTimeDateTimePicker.Value = startDateTime;
            if (this.ShowDialog(owner) == DialogResult.OK)
            {
                return startDateDateTimePicker.Value.Date + startTimeDateTimePicker.Value.TimeOfDay;
            }
            return DateTime.FromOADate(0);
        }
    }
}
