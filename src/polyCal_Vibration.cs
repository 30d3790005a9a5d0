/*
 * Fits and evaluates a two-variable polynomial that turns a raw vibration reading and a raw
 * temperature into a real vibration value, kept in one coefficientObject_V record. Constructors
 * create and initialize the record, then fill it in one of three ways: a least-squares fit of a
 * vdatFileObject, a coefficient file or stream, or a deep copy of a given record. The fit and the
 * Horner evaluation in calculate share a layout in which index v*(NT+1)+t holds the weight of
 * V^v·T^t. Only the vdat constructor catches errors. The file and stream constructors pass back
 * the parse result and let exceptions through.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

#region polycal_Vibration

namespace Gateway;
/// <summary>
/// Stores Transform Coefficients.  (Z, Vibration, Temperature)
/// </summary>
public class polyCal_Vibration
{
    #region Constants
    // String format used through the program.
    private const string standardShortDateFormat = "yyyy/MM/dd";
    #endregion

    #region Object Declarations

    // Local coefficient objects
    private coefficientObject_V vibrationCoefficients;

    // Properties
    public coefficientObject_V VibrationCoefficients
    {
        get { return vibrationCoefficients; }
    }

    #endregion

    // Cultural information.  
    private CultureInfo englishCanadaCultureInfo = new CultureInfo("en-CA");

    #region Constructors

    /// <summary>
    /// Builds the vibration coefficients from a vdatFile.
    /// </summary>
    public polyCal_Vibration(vdatFileObject vdatFile, int N1V, int N2V, double MV, double MT, ref bool success)
    {
        vibrationCoefficients = new coefficientObject_V();

        initializeCoefficient();

        try
        {
            makeCoefficients(vdatFile, N1V, N2V, MV, MT);

            success = true;
        }
        catch
        {
            // Any exception from the fit becomes success = false. Examples are too few entries in
            // the temperature or real vibration lists, or a negative offset or order rejected by
            // the unsigned conversions.
            success = false;
        }
    }

    /// <summary>
    /// Takes in a given coefficeint file path.
    /// </summary>
    public polyCal_Vibration(string filename, ref bool success)
    {
        vibrationCoefficients = new coefficientObject_V();

        initializeCoefficient();

        // success is whatever parseCoefficientFile returns. Unlike the vdat constructor, there is
        // no catch here, so a parse exception reaches the caller.
        success = readCoefficientFiles(filename);
    }

    /// <summary>
    /// Takes filestream (So it can read embedded resources)
    /// </summary>
    /// <param name="fileStream"></param>
    public polyCal_Vibration(Stream fileStream, ref bool success)
    {
        vibrationCoefficients = new coefficientObject_V();

        initializeCoefficient();

        // Same as the file-name form, but it reads through a StreamReader over the given stream,
        // so resource streams work too.
        success = readCoefficientFiles(fileStream);
    }

    /// <summary>
    /// Copy Constructor
    /// </summary>
    /// <param name="vibrationCoefficientObject"></param>
    public polyCal_Vibration(coefficientObject_V vibrationCoefficientObject)
    {
        vibrationCoefficients = new coefficientObject_V();

        initializeCoefficient();

        // The initialized record above is replaced by the deepCopy result, and a null argument
        // throws to the caller.
        vibrationCoefficients = vibrationCoefficientObject.deepCopy();
    }

    public polyCal_Vibration deepCopy()
    {
        // The memberwise clone shares the record reference, so below it is swapped for the
        // record's deepCopy. If that throws, for example on a null record, the copy gets a new
        // record on which initializeCoefficientObj has not been called.
        polyCal_Vibration copy = (polyCal_Vibration)this.MemberwiseClone();

        try
        {
            copy.vibrationCoefficients = new coefficientObject_V();
            copy.vibrationCoefficients = vibrationCoefficients.deepCopy();
        }
        catch
        {
            copy.vibrationCoefficients = new coefficientObject_V();
        }
        return copy;
    }

    #endregion

    #region Helpers

    private void initializeCoefficient()
    {
        vibrationCoefficients.initializeCoefficientObj();
    }

    /// <summary>
    /// Returns the vibration order.
    /// </summary>
    /// <returns></returns>
    public int getVibrationOrder()
    {
        // NV is N1V when fitted, the order of vibration powers. NT, returned below, is N2V, the
        // order of temperature powers.
        return vibrationCoefficients.NV;
    }

    /// <summary>
    /// Returns the temperature order.
    /// </summary>
    /// <returns></returns>
    public int getTemperatureOrder()
    {
        return vibrationCoefficients.NT;
    }
    #endregion

    #region File Helpers

    /// <summary>
    /// Reads in a coefficient file by name.
    /// </summary>
    /// <param name="filename"></param>
    /// <returns></returns>
    private bool readCoefficientFiles(string filename)
    {
        return vibrationCoefficients.parseCoefficientFile(filename);
    }

    /// <summary>
    /// Reads in a coefficient file from a stream (embedded resources)
    /// </summary>
    /// <param name="fileStream"></param>
    /// <returns></returns>
    private bool readCoefficientFiles(Stream fileStream)
    {
        System.IO.StreamReader vibrationReader = new System.IO.StreamReader(fileStream);

        return vibrationCoefficients.parseCoefficientFile(vibrationReader);
    }
    #endregion

    #region Calc Synopsis
    /// <summary>
    /// Creates the vibration coefficients from a vdatFile object.
    /// </summary>
    /// <param name="vdatFile"></param>
    /// <param name="N1V"></param>
    /// <param name="N2V"></param>
    /// <param name="MV"></param>
    /// <param name="MT"></param>
    private void makeCoefficients(vdatFileObject vdatFile, int N1V, int N2V, double MV, double MT)
    {
        try
        {
            // The row count for the fit comes from the raw vibration list, so rawTemperatureArray
            // and realVibrationArray must hold at least this many entries or indexing throws.
            int test_pressure_count = vdatFile.rawVibrationArray.Count;
            // Term count: N1V = 2 and N2V = 1 give countV = 3 × 2 = 6.
            int countV = (N1V + 1) * (N2V + 1);

            // The truncated first raw readings become the offsets stored as FVO and FTO. A first
            // raw vibration of 512.9 gives FV0 = 512.
            int FV0 = Convert.ToInt32(Math.Truncate(Convert.ToDouble(vdatFile.rawVibrationArray[0])), englishCanadaCultureInfo);
            int TEMP0 = Convert.ToInt32(Math.Truncate(Convert.ToDouble(vdatFile.rawTemperatureArray[0])), englishCanadaCultureInfo);
            double V_range, T_range;
            double V_max;
            double V_min;
            double T_min;
            double T_max;
            double[] A;
            double[,] E;
            double[] BEE;
            double[] XB;
            double[,] BASIS;
            double[] adjTemp = new double[vdatFile.rawTemperatureArray.Count];
            double[] adjVibration = new double[vdatFile.rawVibrationArray.Count];

            for (int i = 0; i < vdatFile.rawVibrationArray.Count; i++)
            {
                // With FV0 = 512 and MV = 0.25, a raw 520 becomes 2.
                adjVibration[i] = MV * (Convert.ToDouble(vdatFile.rawVibrationArray[i]) - FV0);
            }

            for (int i = 0; i < vdatFile.rawTemperatureArray.Count; i++)
            {
                adjTemp[i] = MT * (Convert.ToDouble(vdatFile.rawTemperatureArray[i]) - TEMP0);
            }

            V_range = V_max = Convert.ToDouble(vdatFile.realVibrationArray[0]);
            for (int i = 0; i < vdatFile.realVibrationArray.Count; i++)
            {
                if (Convert.ToDouble(vdatFile.realVibrationArray[i]) > V_max)
                {
                    V_max = Convert.ToDouble(vdatFile.realVibrationArray[i]);
                }

                if (Convert.ToDouble(vdatFile.realVibrationArray[i]) <= V_range)
                {
                    V_range = Convert.ToDouble(vdatFile.realVibrationArray[i]);
                }
            }

            T_min = T_range = Convert.ToDouble(vdatFile.realVibrationArray[0]);
            for (int i = 0; i < vdatFile.realTemperatureArray.Count; i++)
            {
                if (Convert.ToDouble(vdatFile.realTemperatureArray[i]) > T_range)
                {
                    T_range = Convert.ToDouble(vdatFile.realTemperatureArray[i]);
                }

                if (Convert.ToDouble(vdatFile.realTemperatureArray[i]) < T_min)
                {
                    T_min = Convert.ToDouble(vdatFile.realTemperatureArray[i]);
                }
            }

            A = new double[countV];
            E = new double[countV, countV];
            BEE = new double[countV];
            XB = new double[countV];
            BASIS = new double[test_pressure_count, countV];

            // When both orders are zero, countV is 1, the fit is skipped, and the single
            // coefficient stays zero.
            if (countV > 1)
            {
                // Calculated BASIS
                for (int i = 0; i < test_pressure_count; i++)
                {
                    // Each row holds T^0 through T^N2V first. Every later term is the term N2V+1
                    // places back times V, so N1V = 1 and N2V = 1 give a row of 1, T, V, V·T.
                    BASIS[i, 0] = 1;

                    for (int j = 0; j < N2V; j++)
                        BASIS[i, j + 1] = BASIS[i, j] * adjTemp[i];

                    for (int j = N2V; j < countV - 1; j++)
                        BASIS[i, j + 1] = BASIS[i, j - N2V] * adjVibration[i];
                }

                // Calculate A
                for (int i = 0; i < countV; i++)
                {
                    A[i] = 0;
                    for (int k = 0; k < test_pressure_count; k++)
                    {
                        // A becomes Bᵀy, with the real vibrations as y.
                        A[i] = A[i] + Convert.ToDouble(vdatFile.realVibrationArray[k]) * BASIS[k, i];
                    }
                }

                // Calculate E
                for (int i = 0; i < countV; i++)
                {
                    // E becomes BᵀB; the lower triangle is summed and mirrored into the upper one.
                    for (int j = 0; j <= i; j++)
                    {
                        E[i, j] = 0;
                        for (int k = 0; k < test_pressure_count; k++)
                        {
                            E[i, j] = E[i, j] + BASIS[k, i] * BASIS[k, j];
                        }
                        E[j, i] = E[i, j];
                    }
                }

                /** Solve Matrix equation */
                BEE[0] = 1 / E[0, 0];
                // Together with the BEE[0] step above, this factors E in place as L·D·Lᵀ: D on the
                // diagonal, L below it, and BEE[k] = 1/D[k]. A singular E from collinear columns
                // divides by zero and yields infinities or NaN rather than an exception.
                for (int k = 1; k < countV; k++)
                    E[k, 0] = E[k, 0] * BEE[0];
                for (int k = 1; k < countV; k++)
                {
                    for (int i = 0; i <= k - 1; i++)
                    {
                        E[k, k] = E[k, k] - E[i, i] * E[k, i] * E[k, i];
                    }
                    BEE[k] = 1 / E[k, k];

                    for (int j = k + 1; j < countV; j++)
                    {
                        for (int i = 0; i <= k - 1; i++)
                        {
                            E[j, k] = E[j, k] - E[i, i] * E[k, i] * E[j, i];
                        }
                        E[j, k] = E[j, k] * BEE[k];
                    }
                }
                // Forward substitution L·z = A, then division by D, then back substitution with Lᵀ
                // leave the least-squares coefficients in XB in basis order.
                for (int k = 1; k < countV; k++)
                {
                    for (int i = 0; i <= k - 1; i++)
                    {
                        A[k] = A[k] - E[k, i] * A[i];
                    }
                }
                for (int k = 0; k < countV; k++)
                    XB[k] = A[k] * BEE[k];
                for (int k = countV - 2; k >= 0; k--)
                {
                    for (int i = k + 1; i <= countV - 1; i++)
                    {
                        XB[k] = XB[k] - XB[i] * E[i, k];
                    }
                }
            }

            // NV and NT give calculate the orders for walking XB. The unsigned conversions throw
            // on negative orders or offsets.
            vibrationCoefficients.NV = Convert.ToUInt16(N1V, englishCanadaCultureInfo);
            vibrationCoefficients.PT = 1;
            vibrationCoefficients.MT = MT;
            vibrationCoefficients.FTO = Convert.ToUInt32(TEMP0, englishCanadaCultureInfo);
            vibrationCoefficients.NT = Convert.ToUInt16(N2V, englishCanadaCultureInfo);
            vibrationCoefficients.PV = 1;
            vibrationCoefficients.MV = MV;
            vibrationCoefficients.FVO = Convert.ToUInt32(FV0, englishCanadaCultureInfo);
            // The record holds the XB array itself, not a copy.
            vibrationCoefficients.coefficients = XB;
            vibrationCoefficients.span = 1;
            vibrationCoefficients.zero = 0;
            vibrationCoefficients.serialNumber = vdatFile.serialNumber;
            vibrationCoefficients.calibrationDate = vdatFile.calibrationDate;
            vibrationCoefficients.CT = vdatFile.vibrationLabel;
            vibrationCoefficients.CU = vdatFile.vibrationUnitsLabel;
            vibrationCoefficients.TMAX = vdatFile.maximumRealTemperature;
            vibrationCoefficients.TMIN = vdatFile.minimumRealTemperature;
            vibrationCoefficients.VMAX = vdatFile.maximumRealVibration;
            vibrationCoefficients.VMIN = vdatFile.minimumRealVibration;

            vibrationCoefficients.VMAX_Freq = vdatFile.maximumRealVibration_Freq;
            vibrationCoefficients.VMIN_Freq = vdatFile.minimumRealVibration_Freq;
        }
        catch
        {
            // Rethrows unchanged, so the vdat constructor reports success = false.
            throw;
        }
    }
    #endregion

    #region Calculate A Single Point
    /// <summary>
    /// Calculates the real Vibration based off of given raw Temperature and raw Vibration values.  
    /// </summary>
    /// <param name="rawVibration"></param>
    /// <param name="rawTemperature"></param>
    /// <param name="realVibration"></param>
    public void calculate(double rawVibration, double rawTemperature, ref double realVibration)
    {
        // Evaluates the polynomial with Horner steps, temperature inside vibration. If an
        // exception is swallowed, or the record has no coefficients, realVibration keeps the
        // caller's value.
        try
        {
            double XV = vibrationCoefficients.MV * (rawVibration - vibrationCoefficients.FVO);
            double XT = vibrationCoefficients.MT * (rawTemperature - vibrationCoefficients.FTO);
            double vibrationSum = 0;
            double temperatureSum = 0;

            // Walks from the last coefficient down. For NV = 1, NT = 1 and c0..c3 for 1, T, V,
            // V·T, the first pass gives c2 + c3·XT, and the second gives XV·(c2 + c3·XT) + c0 +
            // c1·XT.
            int coefficientIndex = (vibrationCoefficients.NT + 1) * (vibrationCoefficients.NV + 1) - 1;

            double[] coefficients = vibrationCoefficients.coefficients;
            if (coefficients != null)
            {
                for (int vibrationIndex = 0; vibrationIndex <= vibrationCoefficients.NV; vibrationIndex++)
                {
                    temperatureSum = (double)coefficients[coefficientIndex];
                    coefficientIndex--;
                    for (int temperatureIndex = 0; temperatureIndex < vibrationCoefficients.NT; temperatureIndex++)
                    {
                        temperatureSum = XT * temperatureSum + coefficients[coefficientIndex];
                        coefficientIndex--;
                    }
                    vibrationSum = XV * vibrationSum + temperatureSum;
                }

                // Fitted records have span 1 and zero 0, which leaves the polynomial value
                // unchanged.
                realVibration = vibrationSum * vibrationCoefficients.span + vibrationCoefficients.zero;
            }
        }
        catch
        {

        }
    }

    #endregion

    #region Save coefficients to files
    /// <summary>
    /// Saves a coefficient file for Vibration.
    /// </summary>
    /// <param name="fileName"></param>
    public void saveCoefficientFile(string fileName)
    {
        // Writes the record with the yyyy/MM/dd date pattern.
        vibrationCoefficients.writeCoefficientFile(fileName, standardShortDateFormat);
    }
    #endregion
}
#endregion
