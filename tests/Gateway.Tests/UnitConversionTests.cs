using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Gateway.Tests
{
    public class UnitConversionTests
    {
        private readonly unitConversion conversion = new unitConversion();

        private static T find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // The converter lists react to Click, as a mouse click raises it.
        private static void click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void UnitConverterOpenedFromTheMainWindowConvertsPressure()
        {
            UiThread.run(() =>
            {
                mainForm main = new mainForm();
                main.displayUnitConverterForm();
                Form converter = Application.OpenForms.OfType<unitConverterForm>().Single();

                ListBox categories = find<ListBox>(converter, "catagorylistBox");
                categories.SelectedIndex = 0;   // pressure
                click(categories);
                ListBox units = find<ListBox>(converter, "unitslistBox");
                units.SelectedIndex = 0;        // psi
                click(units);
                find<NumericUpDown>(converter, "valueEdit").Value = 100;

                string[] lines = find<RichTextBox>(converter, "conversionRichTextBox").Text.Split('\n');
                Assert.Contains("( " + Math.Round(689.4757293, 4) + " )", lines[1]);   // kPa
                Assert.Contains("( " + Math.Round(6.894757293, 4) + " )", lines[2]);   // bar
                Assert.Contains("( " + Math.Round(5171.493257, 4) + " )", lines[5]);   // torr
            });
        }

        [Fact]
        public void PressureAtAKnownPointAndBack()
        {
            // 100 psi = 0.6894757 MPa = 7.030696 kg/cm2 (kPa, bar and torr through the converter above).
            Assert.Equal(0.6894757, conversion.psiToMpa(100), 7);
            Assert.Equal(7.030696, conversion.psiToKgCm2(100), 6);

            Assert.Equal(100, conversion.kpaToPsi(conversion.psiToKpa(100)), 9);
            Assert.Equal(100, conversion.barToPsi(conversion.psiToBar(100)), 9);
            Assert.Equal(100, conversion.mpaToPsi(conversion.psiToMpa(100)), 9);
            Assert.Equal(100, conversion.kgCm2ToPsi(conversion.psiToKgCm2(100)), 9);
            Assert.Equal(100, conversion.torrToPsi(conversion.psiToTorr(100)), 9);
        }

        [Fact]
        public void TemperatureAtAKnownPointAndBack()
        {
            Assert.Equal(212, conversion.CelsiusToFahrenheit(100), 9);
            Assert.Equal(373.15, conversion.CelsiusToKelvin(100), 9);
            Assert.Equal(671.67, conversion.CelsiusToRankine(100), 9);

            Assert.Equal(100, conversion.fahrenheitToCelsius(212), 9);
            Assert.Equal(100, conversion.KelvinToCelsius(373.15), 9);
            Assert.Equal(100, conversion.rankineToCelsius(671.67), 9);
        }

        [Fact]
        public void LengthAndTimeAtAKnownPointAndBack()
        {
            Assert.Equal(1, conversion.kilometerToMile(1.609344), 9);
            Assert.Equal(3280.839895, conversion.kilometerToFeet(1), 6);
            Assert.Equal(39370.07874, conversion.kilometerToInch(1), 5);
            Assert.Equal(2.5, conversion.feetToKilometer(conversion.kilometerToFeet(2.5)), 9);

            Assert.Equal(7, conversion.hoursToDays(168), 9);
            Assert.Equal(1, conversion.hoursToYears(8766), 9);
            Assert.Equal(3, conversion.monthsToHours(conversion.hoursToMonths(3)), 9);
            Assert.Equal(90, conversion.hoursToSeconds(conversion.minutesToHours(1.5)), 9);
        }

        [Fact]
        public void AtmosphericAdjustmentRaisesReadingsBelowOneAtmosphere()
        {
            Assert.Equal(14.6959, conversion.atmosphericPressureAdjustment(14.2), 4);
            Assert.Equal(500, conversion.atmosphericPressureAdjustment(500), 9);
        }
    }
}
