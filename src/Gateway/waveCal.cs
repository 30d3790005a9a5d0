using System;
using System.Collections.Generic;

namespace Gateway
{
    /// <summary>
    /// Turns raw counts into real pressure and temperature straight from a .dat calibration table,
    /// by interpolation rather than a fitted polynomial. The table is taken as a set of
    /// temperature plateaus, each holding a run of pressure points. For a raw reading, every
    /// plateau gives the raw temperature count and the real pressure it would show at that raw
    /// pressure count; the raw temperature count of the reading then places it between the two
    /// neighbouring plateaus, and real temperature and pressure are interpolated between them.
    /// Readings outside the table are extrapolated from its end segments.
    /// </summary>
    public class waveCal
    {
        // Rows whose real temperatures lie within this many degrees of a plateau's first row
        // belong to that plateau.
        private const double plateauTemperatureTolerance = 2.5;

        private class plateau
        {
            public double realTemperature;
            // Sorted by raw pressure count, one entry per distinct count.
            public double[] rawPressure;
            public double[] realPressure;
            public double[] rawTemperature;
        }

        // Sorted by real temperature.
        private List<plateau> plateaus = new List<plateau>();

        /// <summary>
        /// Builds the plateaus from the table. calibrationsOk is false when there is no table or the
        /// table is empty.
        /// </summary>
        public waveCal(datFileObject datFile, ref bool calibrationsOk)
        {
            try
            {
                int count = datFile.rawPressureArray.Count;

                if (count == 0)
                {
                    calibrationsOk = false;
                    return;
                }

                List<int> rows = new List<int>();
                for (int i = 0; i < count; i++)
                {
                    rows.Add(i);
                }
                rows.Sort((a, b) => datFile.realTemperatureArray[a].CompareTo(datFile.realTemperatureArray[b]));

                int first = 0;
                while (first < count)
                {
                    int last = first;
                    while (last + 1 < count && datFile.realTemperatureArray[rows[last + 1]] - datFile.realTemperatureArray[rows[first]] <= plateauTemperatureTolerance)
                    {
                        last++;
                    }

                    plateaus.Add(makePlateau(datFile, rows.GetRange(first, last - first + 1)));
                    first = last + 1;
                }

                calibrationsOk = true;
            }
            catch
            {
                calibrationsOk = false;
            }
        }

        private plateau makePlateau(datFileObject datFile, List<int> rows)
        {
            plateau newPlateau = new plateau();
            List<double> rawPressure = new List<double>();
            List<double> realPressure = new List<double>();
            List<double> rawTemperature = new List<double>();
            double temperatureSum = 0;

            rows.Sort((a, b) => datFile.rawPressureArray[a].CompareTo(datFile.rawPressureArray[b]));

            foreach (int row in rows)
            {
                temperatureSum += datFile.realTemperatureArray[row];

                // A repeated raw pressure count adds nothing to interpolate on, so the first is kept.
                if (rawPressure.Count > 0 && rawPressure[rawPressure.Count - 1] == datFile.rawPressureArray[row])
                {
                    continue;
                }

                rawPressure.Add(datFile.rawPressureArray[row]);
                realPressure.Add(datFile.realPressureArray[row]);
                rawTemperature.Add(datFile.rawTemperatureArray[row]);
            }

            newPlateau.realTemperature = temperatureSum / rows.Count;
            newPlateau.rawPressure = rawPressure.ToArray();
            newPlateau.realPressure = realPressure.ToArray();
            newPlateau.rawTemperature = rawTemperature.ToArray();

            return newPlateau;
        }

        /// <summary>
        /// Linear interpolation of ys over ascending xs at x; beyond either end, the end segment is
        /// extended.
        /// </summary>
        private static double interpolate(double[] xs, double[] ys, double x)
        {
            if (xs.Length == 1)
            {
                return ys[0];
            }

            int i = 0;
            while (i < xs.Length - 2 && x > xs[i + 1])
            {
                i++;
            }

            return ys[i] + (x - xs[i]) * (ys[i + 1] - ys[i]) / (xs[i + 1] - xs[i]);
        }

        /// <summary>
        /// Real pressure and temperature for the raw counts. The results are left unchanged when
        /// the table gave no plateaus.
        /// </summary>
        public void calculate(double rawPressure, double rawTemperature, ref double realPressure, ref double realTemperature)
        {
            int n = plateaus.Count;

            if (n == 0)
            {
                return;
            }

            double[] plateauRawTemperature = new double[n];
            double[] plateauRealPressure = new double[n];

            for (int k = 0; k < n; k++)
            {
                plateauRawTemperature[k] = interpolate(plateaus[k].rawPressure, plateaus[k].rawTemperature, rawPressure);
                plateauRealPressure[k] = interpolate(plateaus[k].rawPressure, plateaus[k].realPressure, rawPressure);
            }

            if (n == 1)
            {
                realPressure = plateauRealPressure[0];
                realTemperature = plateaus[0].realTemperature;
                return;
            }

            // The pair of plateaus whose raw temperature counts enclose the reading; outside the
            // table, the end pair nearer to it.
            int a = -1;
            for (int k = 0; k < n - 1; k++)
            {
                if ((rawTemperature - plateauRawTemperature[k]) * (rawTemperature - plateauRawTemperature[k + 1]) <= 0)
                {
                    a = k;
                    break;
                }
            }
            if (a < 0)
            {
                a = Math.Abs(rawTemperature - plateauRawTemperature[0]) < Math.Abs(rawTemperature - plateauRawTemperature[n - 1]) ? 0 : n - 2;
            }

            double fraction = 0;
            if (plateauRawTemperature[a + 1] != plateauRawTemperature[a])
            {
                fraction = (rawTemperature - plateauRawTemperature[a]) / (plateauRawTemperature[a + 1] - plateauRawTemperature[a]);
            }

            realTemperature = plateaus[a].realTemperature + fraction * (plateaus[a + 1].realTemperature - plateaus[a].realTemperature);
            realPressure = plateauRealPressure[a] + fraction * (plateauRealPressure[a + 1] - plateauRealPressure[a]);
        }
    }
}
