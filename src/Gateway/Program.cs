using System;
using System.Windows.Forms;

namespace Gateway
{
    static class Program
    {
        /// <summary>
        /// Shows the view select (launchForm) while viewSelect is set; its OK saves the choice and
        /// opens mainForm, which enters simple mode when settings_enableSimpleMode is set.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Properties.Settings.Default.viewSelect ? (Form)new launchForm() : new mainForm());
        }
    }
}
