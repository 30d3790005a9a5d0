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
        // and the windows it leaves open are disposed. A test that must end within a time gives it.
        public static void run(Action test, int timeoutMilliseconds = Timeout.Infinite)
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
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ui.Join(timeoutMilliseconds), "The windows did not end within " + timeoutMilliseconds + " ms.");
            Assert.True(failure == null, failure?.ToString());
        }
    }
}
