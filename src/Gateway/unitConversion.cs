using System;

namespace Gateway
{
    /// <summary>
    /// Unit conversions for pressure (from and to psi), temperature (from and to Celsius), length
    /// (from and to kilometers) and time (from and to hours).
    /// </summary>
    public class unitConversion
    {
        /// <summary>
        /// Pressure units in the order of the settings' pressure unit index: 0 leaves the
        /// calibrated value (psi absolute) as it is, odd entries are gauge units.
        /// </summary>
        public enum pressureUnits
        {
            counts,
            psi,
            kPa,
            gaugekPa,
            bar,
            gaugebar,
            mPa,
            gaugemPa,
            kgcm2,
            gaugekgcm2
        }

        /// <summary>
        /// Temperature units in the order of the settings' temperature unit index: 0 leaves the
        /// calibrated value (Celsius) as it is.
        /// </summary>
        public enum temperatureUnits
        {
            counts,
            Fahrenheit,
            Kelvin
        }

        // 1 psi = 6894.757293168 Pa.
        private const double kPaPerPsi = 6.894757293168361;
        private const double barPerPsi = 0.06894757293168361;
        private const double MPaPerPsi = 0.006894757293168361;
        // 1 kgf/cm2 = 98066.5 Pa.
        private const double kgCm2PerPsi = 6894.757293168361 / 98066.5;
        // 1 torr = 101325 / 760 Pa.
        private const double torrPerPsi = 6894.757293168361 / (101325.0 / 760.0);
        // Standard atmosphere, 101325 Pa.
        private const double atmosphericPressureInPsi = 101325.0 / 6894.757293168361;

        private const double metersPerKilometer = 1000.0;
        private const double centimetersPerKilometer = 100000.0;
        private const double kilometersPerMile = 1.609344;
        private const double kilometersPerInch = 0.0000254;
        private const double kilometersPerFoot = 0.0003048;

        private const double hoursPerDay = 24.0;
        private const double hoursPerWeek = 168.0;
        private const double hoursPerYear = 365.25 * 24.0;
        private const double hoursPerMonth = hoursPerYear / 12.0;

        #region Pressure
        public double psiToKpa(double psi) { return psi * kPaPerPsi; }
        public double kpaToPsi(double kPa) { return kPa / kPaPerPsi; }
        public double psiToBar(double psi) { return psi * barPerPsi; }
        public double barToPsi(double bar) { return bar / barPerPsi; }
        public double psiToMpa(double psi) { return psi * MPaPerPsi; }
        public double mpaToPsi(double MPa) { return MPa / MPaPerPsi; }
        public double psiToKgCm2(double psi) { return psi * kgCm2PerPsi; }
        public double kgCm2ToPsi(double kgCm2) { return kgCm2 / kgCm2PerPsi; }
        public double psiToTorr(double psi) { return psi * torrPerPsi; }
        public double torrToPsi(double torr) { return torr / torrPerPsi; }

        /// <summary>
        /// A gauge at the surface cannot see less than the atmosphere, so a reading in psi absolute
        /// below one standard atmosphere is raised to it; higher readings are returned as they are.
        /// </summary>
        public double atmosphericPressureAdjustment(double psi)
        {
            if (psi < atmosphericPressureInPsi)
            {
                return atmosphericPressureInPsi;
            }

            return psi;
        }
        #endregion

        #region Temperature
        public double CelsiusToFahrenheit(double celsius) { return celsius * 9.0 / 5.0 + 32.0; }
        public double fahrenheitToCelsius(double fahrenheit) { return (fahrenheit - 32.0) * 5.0 / 9.0; }
        public double CelsiusToKelvin(double celsius) { return celsius + 273.15; }
        public double KelvinToCelsius(double kelvin) { return kelvin - 273.15; }
        public double CelsiusToRankine(double celsius) { return (celsius + 273.15) * 9.0 / 5.0; }
        public double rankineToCelsius(double rankine) { return rankine * 5.0 / 9.0 - 273.15; }
        #endregion

        #region Length
        public double kilometerToMeter(double km) { return km * metersPerKilometer; }
        public double meterToKilometer(double m) { return m / metersPerKilometer; }
        public double kilometerToCentimeter(double km) { return km * centimetersPerKilometer; }
        public double centimeterToKilometer(double cm) { return cm / centimetersPerKilometer; }
        public double kilometerToMile(double km) { return km / kilometersPerMile; }
        public double milesToKilometer(double miles) { return miles * kilometersPerMile; }
        public double kilometerToInch(double km) { return km / kilometersPerInch; }
        public double inchToKilometer(double inches) { return inches * kilometersPerInch; }
        public double kilometerToFeet(double km) { return km / kilometersPerFoot; }
        public double feetToKilometer(double feet) { return feet * kilometersPerFoot; }
        #endregion

        #region Time
        public double hoursToSeconds(double hours) { return hours * 3600.0; }
        public double secondsToHours(double seconds) { return seconds / 3600.0; }
        public double hoursToMinutes(double hours) { return hours * 60.0; }
        public double minutesToHours(double minutes) { return minutes / 60.0; }
        public double hoursToDays(double hours) { return hours / hoursPerDay; }
        public double daysToHours(double days) { return days * hoursPerDay; }
        public double hoursToWeeks(double hours) { return hours / hoursPerWeek; }
        public double weeksToHours(double weeks) { return weeks * hoursPerWeek; }
        public double hoursToMonths(double hours) { return hours / hoursPerMonth; }
        public double monthsToHours(double months) { return months * hoursPerMonth; }
        public double hoursToYears(double hours) { return hours / hoursPerYear; }
        public double yearsToHours(double years) { return years * hoursPerYear; }
        #endregion
    }
}
