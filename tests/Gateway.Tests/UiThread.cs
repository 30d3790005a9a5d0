using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Gateway.Tests
{
    static class UiThread
    {
        // Runs a test's windows on their own STA thread, as the program's start does; what the test throws fails it,
        // and the windows it leaves open are disposed.
        public static void run(Action test)
        {
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try { test(); }
                catch (Exception e) { failure = e; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            Assert.True(failure == null, failure?.ToString());
        }
    }
}
