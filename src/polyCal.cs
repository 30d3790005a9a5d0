/*
 * Fits and evaluates two-variable polynomials that turn raw pressure and temperature readings into
 * real values, keeping one coefficient record for pressure (CFF) and one for temperature (CFT).
 * Each constructor creates and initializes both records, then fills them in one of three ways: a
 * least-squares fit of a datFileObject's samples, parsing a file pair or stream pair, or deep
 * copies of given records. calculate evaluates both polynomials for one raw reading with Horner
 * steps over the same coefficient layout that makeCoefficients produces, and saveCoefficientFile
 * writes the pair back out. Constructors report failure through success or ready flags, except the
 * copy constructor, which has no catch.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

#region polycal

namespace Gateway;
/// <summary>
/// Stores Transform Coefficients.  (Z, Pressure, Temperature)
/// </summary>
public class polyCal
{
    #region Constants
    // String format used through the program.
    private const string standardShortDateFormat = "yyyy/MM/dd";
    #endregion

    #region Object Declarations

    // Local coefficient objects
    private coefficientObject_PT pressureCoefficients;
    /// <summary>
    /// pressureCoefficients is the CFF record and temperatureCoefficients the CFT record. Each
    /// keeps its own orders, offsets, multipliers and a flat coefficient array in which index
    /// p*(NT+1)+t holds the weight of P^p·T^t, the layout that both makeCoefficients and calculate
    /// rely on.
    /// </summary>
    private coefficientObject_PT temperatureCoefficients;

    // Properties
    public coefficientObject_PT PressureCoefficients
    {
        get { return pressureCoefficients; }
    }

    public coefficientObject_PT TemperatureCoefficients
    {
        get { return temperatureCoefficients; }
    }

    #endregion

    // Cultural information.  
    private CultureInfo englishCanadaCultureInfo = new CultureInfo("en-CA");

    #region Constructors

    /// <summary>
    /// Builds the pressure and temperature coefficients from a datFile.
    /// </summary>
    /// <param name="datFile"></param>
    /// <param name="N1P"></param>
    /// <param name="N2P"></param>
    /// <param name="N1T"></param>
    /// <param name="N2T"></param>
    /// <param name="MP"></param>
    /// <param name="MT"></param>
    public polyCal(datFileObject datFile, int N1P, int N2P, int N1T, int N2T, double MP, double MT, out bool success)
    {
        pressureCoefficients = new coefficientObject_PT();
        temperatureCoefficients = new coefficientObject_PT();

        // Both records are initialized before the fit. makeCoefficients fills the pressure record
        // before it starts the temperature fit, so a throw during the temperature fit leaves a
        // filled pressure record next to an initialized temperature record.
        initializeCoefficient();

        try
        {
            makeCoefficients(datFile, N1P, N2P, N1T, N2T, MP, MT);

            success = true;
        }
        catch
        {
            // Any exception from the fit lands here, for example an empty sample list, a list
            // shorter than the raw pressure list, or a negative offset or order that the unsigned
            // conversions reject.
            success = false;
        }
    }

    /// <summary>
    /// Takes in a given CFF and CFT.
    /// </summary>
    /// <param name="CFFFilename"></param>
    /// <param name="CFTFilename"></param>
    public polyCal(string CFFFilename, string CFTFilename, out bool cffReady, out bool cftReady)
    {
        // Both flags are assigned before the try because out parameters must be set on every path,
        // including the one where the read throws and the empty catch swallows the exception.
        cffReady = false;
        cftReady = false;

        pressureCoefficients = new coefficientObject_PT();
        temperatureCoefficients = new coefficientObject_PT();

        initializeCoefficient();

        try
        {
            // The bool returned here is dropped. Callers learn the outcome from cffReady and
            // cftReady, which the call writes through to the caller's variables.
            readCoefficientFiles(CFFFilename, CFTFilename, out cffReady, out cftReady);
        }
        catch
        {

        }
    }

    /// <summary>
    /// Takes filestreams (So it can read embedded resources)
    /// </summary>
    /// <param name="CFFStream"></param>
    /// <param name="CFTStream"></param>
    public polyCal(Stream CFFStream, Stream CFTStream, out bool cffReady, out bool cftReady)
    {
        // Same flow as the file-name constructor, but it reads from streams, so callers can pass
        // resource streams.
        cffReady = false;
        cftReady = false;

        pressureCoefficients = new coefficientObject_PT();
        temperatureCoefficients = new coefficientObject_PT();

        initializeCoefficient();

        try
        {
            readCoefficientFiles(CFFStream, CFTStream, out cffReady, out cftReady);
        }
        catch
        {

        }
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="pressureCoefficientObject"></param>
    /// <param name="temperatureCoefficientObject"></param>
    public polyCal(coefficientObject_PT pressureCoefficientObject, coefficientObject_PT temperatureCoefficientObject)
    {
        pressureCoefficients = new coefficientObject_PT();
        temperatureCoefficients = new coefficientObject_PT();

        initializeCoefficient();

        // The records created and initialized above are replaced by the deepCopy results. A null
        // argument throws out of this constructor, since nothing here catches.
        pressureCoefficients = pressureCoefficientObject.deepCopy();
        temperatureCoefficients = temperatureCoefficientObject.deepCopy();
    }

    public polyCal deepCopy()
    {
        // MemberwiseClone copies the field references, so the two coefficient records are replaced
        // below with the results of their own deepCopy instead of the shared references.
        polyCal copy = (polyCal)this.MemberwiseClone();

        try
        {
            copy.pressureCoefficients = new coefficientObject_PT();
            copy.pressureCoefficients = pressureCoefficients.deepCopy();
            copy.temperatureCoefficients = new coefficientObject_PT();
            copy.temperatureCoefficients = temperatureCoefficients.deepCopy();
        }
        catch
        {
            // If either deepCopy throws, for instance because a record is null, the copy gets new
            // records on which initializeCoefficientObj has not been called.
            copy.pressureCoefficients = new coefficientObject_PT();
            copy.temperatureCoefficients = new coefficientObject_PT();
        }
        return copy;
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Every constructor calls this right after it creates the two records and before it fills
    /// them.
    /// </summary>
    private void initializeCoefficient()
    {
        pressureCoefficients.initializeCoefficientObj();
        temperatureCoefficients.initializeCoefficientObj();
    }

    /// <summary>
    /// Returns the CFF pressure order.
    /// </summary>
    /// <returns></returns>
    public int getCFFPressureOrder()
    {
        return pressureCoefficients.NP;
    }

    /// <summary>
    /// Returns the CFT Pressure order.
    /// </summary>
    /// <returns></returns>
    public int getCFTPressureOrder()
    {
        // The CFT record has a pressure order too (N1T when fitted), because temperature is also
        // fitted as a polynomial in both raw inputs.
        return temperatureCoefficients.NP;
    }

    /// <summary>
    /// Returns CFF Temperature order.
    /// </summary>
    /// <returns></returns>
    public int getCFFTemperatureOrder()
    {
        return pressureCoefficients.NT;
    }

    /// <summary>
    /// Returns CFT Temperature order.
    /// </summary>
    /// <returns></returns>
    public int getCFTTemperatureOrder()
    {
        return temperatureCoefficients.NT;
    }
    #endregion

    #region File Helpers

    /// <summary>
    /// Reads in coefficient file names.
    /// </summary>
    /// <param name="cffFileName"></param>
    /// <param name="cftFileName"></param>
    /// <param name="cffReady"></param>
    /// <param name="cftReady"></param>
    /// <returns></returns>
    private bool readCoefficientFiles(string cffFileName, string cftFileName, out bool cffReady, out bool cftReady)
    {
        // Both files are parsed even when the first fails. The result is true only when both flags
        // come back set.
        cffReady = false;
        cftReady = false;
        bool returnStatus = false;

        pressureCoefficients.parseCoefficientFile(cffFileName, out cffReady);
        temperatureCoefficients.parseCoefficientFile(cftFileName, out cftReady);

        if (cffReady && cftReady)
        {
            returnStatus = true;
        }
        else
        {
            returnStatus = false;
        }

        return returnStatus;
    }

    /// <summary>
    /// Reads in coefficient file locations from streams (embedded resources)
    /// </summary>
    /// <param name="cffStream"></param>
    /// <param name="cftStream"></param>
    /// <param name="cffReady"></param>
    /// <param name="cftReady"></param>
    /// <returns></returns>
    private bool readCoefficientFiles(Stream cffStream, Stream cftStream, out bool cffReady, out bool cftReady)
    {
        cffReady = false;
        cftReady = false;
        bool returnStatus = false;

        // tempReader feeds the CFF stream to the pressure record, and presReader feeds the CFT
        // stream to the temperature record.
        System.IO.StreamReader tempReader = new System.IO.StreamReader(cffStream);
        System.IO.StreamReader presReader = new System.IO.StreamReader(cftStream);

        pressureCoefficients.parseCoefficientFile(tempReader, out cffReady);
        temperatureCoefficients.parseCoefficientFile(presReader, out cftReady);

        if (cffReady && cftReady)
        {
            returnStatus = true;
        }
        else
        {
            returnStatus = false;
        }

        return returnStatus;
    }
    #endregion

    #region Calc Synopsis
    /// <summary>
    /// Creates the CFF/CFT coefficients from a datFile object.
    /// </summary>
    /// <param name="datFile"></param>
    /// <param name="N1P"></param>
    /// <param name="N2P"></param>
    /// <param name="N1T"></param>
    /// <param name="N2T"></param>
    /// <param name="MP"></param>
    /// <param name="MT"></param>
    private void makeCoefficients(datFileObject datFile, int N1P, int N2P, int N1T, int N2T, double MP, double MT)
    {
        // Builds a design matrix B of products of powers of the adjusted inputs, forms the normal
        // equations BᵀB·x = Bᵀy, and solves them with an in-place L·D·Lᵀ factorization. It does
        // this once with the real pressures as y and once with the real temperatures. Exceptions
        // are not handled here and reach the constructor.
        try
        {
            // Both fits use this many rows, so rawTemperatureArray, realPressureArray and
            // realTemperatureArray each need at least as many entries or indexing throws. An empty
            // raw pressure list throws at index 0 below.
            int test_pressure_count = datFile.rawPressureArray.Count;
            // Number of terms in each polynomial: N1P = 2 pressure powers and N2P = 3 temperature
            // powers give countP = 3 × 4 = 12.
            int countP = (N1P + 1) * (N2P + 1);
            int countT = (N1T + 1) * (N2T + 1);

            // The first raw reading, truncated toward zero, becomes the offset subtracted from
            // every sample and stored later as FPO or FTO. A first raw pressure of 1234.7 gives
            // PRES0 = 1234.
            int PRES0 = Convert.ToInt32(Math.Truncate(Convert.ToDouble(datFile.rawPressureArray[0])), englishCanadaCultureInfo);
            int TEMP0 = Convert.ToInt32(Math.Truncate(Convert.ToDouble(datFile.rawTemperatureArray[0])), englishCanadaCultureInfo);
            int i, j, k;
            double PRESSURE_RANGE, TEMPERATURE_RANGE;
            double PRES_MAX;
            double PRES_MIN;
            double TEMP_MIN;
            double TEMP_MAX;
            double[] A;
            double[,] E;
            double[] BEE;
            double[] XB;
            double[,] BASIS;
            double[] adjTemp = new double[datFile.rawTemperatureArray.Count];
            double[] adjPressure = new double[datFile.rawPressureArray.Count];

            for (i = 0; i < datFile.rawPressureArray.Count; i++)
            {
                // Each sample is shifted by the offset and scaled by MP: with PRES0 = 1234 and MP
                // = 0.5, a raw 1240 becomes 3.
                adjPressure[i] = MP * (Convert.ToDouble(datFile.rawPressureArray[i]) - PRES0);
            }

            for (i = 0; i < datFile.rawTemperatureArray.Count; i++)
            {
                adjTemp[i] = MT * (Convert.ToDouble(datFile.rawTemperatureArray[i]) - TEMP0);
            }

            PRESSURE_RANGE = PRES_MAX = Convert.ToDouble(datFile.realPressureArray[0]);
            for (i = 0; i < datFile.realPressureArray.Count; i++)
            {
                if (Convert.ToDouble(datFile.realPressureArray[i]) > PRES_MAX)
                {
                    PRES_MAX = Convert.ToDouble(datFile.realPressureArray[i]);
                }

                if (Convert.ToDouble(datFile.realPressureArray[i]) <= PRESSURE_RANGE)
                {
                    PRESSURE_RANGE = Convert.ToDouble(datFile.realPressureArray[i]);
                }
            }

            TEMP_MIN = TEMP_MAX = Convert.ToDouble(datFile.realPressureArray[0]);
            for (i = 0; i < datFile.realTemperatureArray.Count; i++)
            {
                if (Convert.ToDouble(datFile.realTemperatureArray[i]) > TEMP_MAX)
                {
                    TEMP_MAX = Convert.ToDouble(datFile.realTemperatureArray[i]);
                }

                if (Convert.ToDouble(datFile.realTemperatureArray[i]) < TEMP_MIN)
                {
                    TEMP_MIN = Convert.ToDouble(datFile.realTemperatureArray[i]);
                }
            }

            // These arrays are sized to the pressure fit's term count, and BASIS has one row per
            // sample.
            A = new double[countP];
            E = new double[countP, countP];
            BEE = new double[countP];
            XB = new double[countP];
            BASIS = new double[test_pressure_count, countP];

            // When both pressure orders are zero, countP is 1, this block is skipped, and XB keeps
            // its single zero as the only coefficient.
            if (countP > 1)
            {
                // Calculated BASIS
                for (i = 0; i < test_pressure_count; i++)
                {
                    // Each row lists T^0 through T^N2P first. Every later term is the term N2P+1
                    // places back times P, so index p*(N2P+1)+t holds P^p·T^t. For N1P = 1 and N2P
                    // = 2 a row reads 1, T, T², P, P·T, P·T².
                    BASIS[i, 0] = 1;

                    for (j = 0; j < N2P; j++)
                        BASIS[i, j + 1] = BASIS[i, j] * adjTemp[i];

                    for (j = N2P; j < countP - 1; j++)
                        BASIS[i, j + 1] = BASIS[i, j - N2P] * adjPressure[i];
                }

                // Calculate A
                for (i = 0; i < countP; i++)
                {
                    // A becomes Bᵀy, the right-hand side of the normal equations, with the real
                    // pressures as y.
                    A[i] = 0;
                    for (k = 0; k < test_pressure_count; k++)
                    {
                        A[i] = A[i] + Convert.ToDouble(datFile.realPressureArray[k]) * BASIS[k, i];
                    }
                }

                // Calculate E
                for (i = 0; i < countP; i++)
                {
                    // E becomes BᵀB. Only the lower triangle is summed, and each entry is mirrored
                    // into the upper triangle because the matrix is symmetric.
                    for (j = 0; j <= i; j++)
                    {
                        E[i, j] = 0;
                        for (k = 0; k < test_pressure_count; k++)
                        {
                            E[i, j] = E[i, j] + BASIS[k, i] * BASIS[k, j];
                        }
                        E[j, i] = E[i, j];
                    }
                }

                /** Solve Matrix equation */
                BEE[0] = 1 / E[0, 0];
                // Starting with the BEE[0] step above, E is factored in place as L·D·Lᵀ. The
                // diagonal ends up holding D, the strict lower triangle holds L (its unit diagonal
                // is implied), and BEE[k] holds 1/D[k]. A singular E, as when every sample has the
                // same raw temperature so the T column matches the constant column, gives a zero
                // or tiny pivot. Division by zero then produces infinities or NaN rather than an
                // exception.
                for (k = 1; k < countP; k++)
                    E[k, 0] = E[k, 0] * BEE[0];
                for (k = 1; k < countP; k++)
                {
                    for (i = 0; i <= k - 1; i++)
                    {
                        E[k, k] = E[k, k] - E[i, i] * E[k, i] * E[k, i];
                    }
                    BEE[k] = 1 / E[k, k];

                    for (j = k + 1; j < countP; j++)
                    {
                        for (i = 0; i <= k - 1; i++)
                        {
                            E[j, k] = E[j, k] - E[i, i] * E[k, i] * E[j, i];
                        }
                        E[j, k] = E[j, k] * BEE[k];
                    }
                }
                // Forward substitution solves L·z = A in place, using the unit lower factor left
                // in E.
                for (k = 1; k < countP; k++)
                {
                    for (i = 0; i <= k - 1; i++)
                    {
                        A[k] = A[k] - E[k, i] * A[i];
                    }
                }
                // Dividing by D leaves D⁻¹·z in XB.
                for (k = 0; k < countP; k++)
                    XB[k] = A[k] * BEE[k];
                // Back substitution solves Lᵀ·x = XB from the last term upward, leaving the
                // least-squares coefficients in XB in the same order as the basis columns.
                for (k = countP - 2; k >= 0; k--)
                {
                    for (i = k + 1; i <= countP - 1; i++)
                    {
                        XB[k] = XB[k] - XB[i] * E[i, k];
                    }
                }
            }

            // NP and NT record the pressure and temperature orders that calculate uses to walk XB.
            // Convert.ToUInt16 throws on a negative order, and Convert.ToUInt32 throws on a
            // negative offset.
            pressureCoefficients.NP = Convert.ToUInt16(N1P, englishCanadaCultureInfo);
            pressureCoefficients.PT = 1;
            pressureCoefficients.MT = MT;
            pressureCoefficients.FTO = Convert.ToUInt32(TEMP0, englishCanadaCultureInfo);
            pressureCoefficients.NT = Convert.ToUInt16(N2P, englishCanadaCultureInfo);
            pressureCoefficients.PP = 1;
            pressureCoefficients.MP = MP;
            pressureCoefficients.FPO = Convert.ToUInt32(PRES0, englishCanadaCultureInfo);
            // The record takes the XB array itself, not a copy, which is why fresh arrays are
            // allocated before the temperature fit.
            pressureCoefficients.coefficients = XB;
            pressureCoefficients.span = 1;
            pressureCoefficients.zero = 0;
            pressureCoefficients.serialNumber = datFile.serialNumber;
            pressureCoefficients.calibrationDate = datFile.calibrationDate;
            pressureCoefficients.CT = datFile.pressureLabel;
            pressureCoefficients.CU = datFile.pressureUnitsLabel;
            pressureCoefficients.PMAX = datFile.maximumRealPressure;
            pressureCoefficients.PMIN = datFile.minimumRealPressure;
            pressureCoefficients.TMAX = datFile.maximumRealTemperature;
            pressureCoefficients.TMIN = datFile.minimumRealTemperature;

            // Reusing the old arrays here would overwrite the coefficient array now held by the
            // pressure record.
            A = new double[countT];
            E = new double[countT, countT];
            BEE = new double[countT];
            XB = new double[countT];
            // The temperature fit reuses the same adjusted inputs and row count, but with its own
            // orders N1T and N2T, and fits against realTemperatureArray.
            BASIS = new double[test_pressure_count, countT];

            if (countT > 1)
            {
                // Calculated BASIS
                for (i = 0; i < test_pressure_count; i++)
                {
                    BASIS[i, 0] = 1;

                    for (j = 0; j < N2T; j++)
                        BASIS[i, j + 1] = BASIS[i, j] * adjTemp[i];

                    for (j = N2T; j < countT - 1; j++)
                        BASIS[i, j + 1] = BASIS[i, j - N2T] * adjPressure[i];
                }

                // Calculate A
                for (i = 0; i < countT; i++)
                {
                    A[i] = 0;
                    for (k = 0; k < test_pressure_count; k++)
                    {
                        A[i] = A[i] + Convert.ToDouble(datFile.realTemperatureArray[k]) * BASIS[k, i];
                    }
                }

                // Calculate E
                for (i = 0; i < countT; i++)
                {
                    for (j = 0; j <= i; j++)
                    {
                        E[i, j] = 0;
                        for (k = 0; k < test_pressure_count; k++)
                        {
                            E[i, j] = E[i, j] + BASIS[k, i] * BASIS[k, j];
                        }
                        E[j, i] = E[i, j];
                    }
                }

                /** Solve Matrix equation */
                BEE[0] = 1 / E[0, 0];
                for (k = 1; k < countT; k++)
                    E[k, 0] = E[k, 0] * BEE[0];
                for (k = 1; k < countT; k++)
                {
                    for (i = 0; i <= k - 1; i++)
                    {
                        E[k, k] = E[k, k] - E[i, i] * E[k, i] * E[k, i];
                    }
                    BEE[k] = 1 / E[k, k];

                    for (j = k + 1; j < countT; j++)
                    {
                        for (i = 0; i <= k - 1; i++)
                        {
                            E[j, k] = E[j, k] - E[i, i] * E[k, i] * E[j, i];
                        }
                        E[j, k] = E[j, k] * BEE[k];
                    }
                }
                for (k = 1; k < countT; k++)
                {
                    for (i = 0; i <= k - 1; i++)
                    {
                        A[k] = A[k] - E[k, i] * A[i];
                    }
                }
                for (k = 0; k < countT; k++)
                    XB[k] = A[k] * BEE[k];
                for (k = countT - 2; k >= 0; k--)
                {
                    for (i = k + 1; i <= countT - 1; i++)
                    {
                        XB[k] = XB[k] - XB[i] * E[i, k];
                    }
                }
            }


            // The temperature record receives the same offsets and multipliers as the pressure
            // record, so calculate can evaluate both from one pair of adjusted inputs.
            temperatureCoefficients.NP = Convert.ToUInt16(N1T, englishCanadaCultureInfo);
            temperatureCoefficients.PT = 1;
            temperatureCoefficients.MT = MT;
            temperatureCoefficients.FTO = Convert.ToUInt32(TEMP0, englishCanadaCultureInfo);
            temperatureCoefficients.NT = Convert.ToUInt16(N2T, englishCanadaCultureInfo);
            temperatureCoefficients.PP = 1;
            temperatureCoefficients.MP = MP;
            temperatureCoefficients.FPO = Convert.ToUInt32(PRES0, englishCanadaCultureInfo);
            temperatureCoefficients.coefficients = XB;
            temperatureCoefficients.span = 1;
            temperatureCoefficients.zero = 0;
            temperatureCoefficients.serialNumber = datFile.serialNumber;
            temperatureCoefficients.calibrationDate = datFile.calibrationDate;
            temperatureCoefficients.CT = datFile.temperatureLabel;
            temperatureCoefficients.CU = datFile.temperatureUnitsLabel;
            temperatureCoefficients.PMAX = datFile.maximumRealPressure;
            temperatureCoefficients.PMIN = datFile.minimumRealPressure;
            temperatureCoefficients.TMAX = datFile.maximumRealTemperature;
            temperatureCoefficients.TMIN = datFile.minimumRealTemperature;
        }
        catch
        {
            // Rethrows unchanged, so the datFile constructor's catch turns the failure into
            // success = false.
            throw;
        }
    }
    #endregion

    #region Calculate A Single Point
    /// <summary>
    /// Calculates the real pressure and temperature based off of given raw pressure and raw temperature values.  
    /// </summary>
    /// <param name="rawPressure"></param>
    /// <param name="rawTemperature"></param>
    /// <param name="realPressure"></param>
    /// <param name="realTemperature"></param>
    public void calculate(double rawPressure, double rawTemperature, ref double realPressure, ref double realTemperature)
    {
        // Evaluates each record's polynomial with nested Horner steps, temperature inside
        // pressure. Any exception, such as a coefficient array shorter than the stored orders
        // imply, is swallowed by the empty catch, and whichever outputs were not yet written stay
        // unchanged.
        try
        {
            // XP and XT come from the pressure record's multipliers and offsets and are reused for
            // the temperature polynomial below. makeCoefficients writes the same values into both
            // records.
            double XP = pressureCoefficients.MP * (rawPressure - pressureCoefficients.FPO);
            double XT = pressureCoefficients.MT * (rawTemperature - pressureCoefficients.FTO);
            double pressureSum = 0;
            double temperatureSum = 0;

            // Real Pressure
            int coefficientIndex = (pressureCoefficients.NT + 1) * (pressureCoefficients.NP + 1) - 1;

            double[] coefficients = pressureCoefficients.coefficients;
            // A record with no coefficient array leaves its output as the caller passed it.
            if (coefficients != null)
            {
                // coefficientIndex starts at the last term and walks down. Each pass evaluates one
                // P-power block in T, then folds it into pressureSum. For NP = 1, NT = 1 and
                // coefficients c0..c3 for 1, T, P, P·T, the first pass gives c2 + c3·XT, and the
                // second gives XP·(c2 + c3·XT) + c0 + c1·XT.
                for (int pressureIndex = 0; pressureIndex <= pressureCoefficients.NP; pressureIndex++)
                {
                    temperatureSum = (double)coefficients[coefficientIndex];
                    coefficientIndex--;
                    for (int temperatureIndex = 0; temperatureIndex < pressureCoefficients.NT; temperatureIndex++)
                    {
                        temperatureSum = XT * temperatureSum + coefficients[coefficientIndex];
                        coefficientIndex--;
                    }
                    pressureSum = XP * pressureSum + temperatureSum;
                }

                // span scales the result and zero shifts it. Fitted records get span 1 and zero 0,
                // so the polynomial value passes through unchanged.
                realPressure = pressureSum * pressureCoefficients.span + pressureCoefficients.zero;
            }

            // Real Temperature.
            pressureSum = 0;
            temperatureSum = 0;

            // The temperature record's own orders decide its walk through its coefficients, but XP
            // and XT stay as computed above.
            coefficientIndex = (temperatureCoefficients.NT + 1) * (temperatureCoefficients.NP + 1) - 1;

            coefficients = temperatureCoefficients.coefficients;
            if (coefficients != null)
            {
                for (int pressureIndex = 0; pressureIndex <= temperatureCoefficients.NP; pressureIndex++)
                {
                    temperatureSum = (double)coefficients[coefficientIndex];
                    coefficientIndex--;
                    for (int temperatureIndex = 0; temperatureIndex < temperatureCoefficients.NT; temperatureIndex++)
                    {
                        temperatureSum = XT * temperatureSum + coefficients[coefficientIndex];
                        coefficientIndex--;
                    }
                    pressureSum = XP * pressureSum + temperatureSum;
                }

                realTemperature = pressureSum * temperatureCoefficients.span + temperatureCoefficients.zero;
            }
        }
        catch
        {

        }
    }

    #endregion

    #region Save coefficients to files
    /// <summary>
    /// Saves a pair (CFF CFT) of coefficient files.
    /// </summary>
    /// <param name="cffFileName"></param>
    /// <param name="cftFileName"></param>
    public void saveCoefficientFile(string cffFileName, string cftFileName)
    {
        // Writes the pressure record to the CFF file and the temperature record to the CFT file,
        // passing the yyyy/MM/dd date pattern.
        pressureCoefficients.writeCoefficientFile(cffFileName, standardShortDateFormat);
        temperatureCoefficients.writeCoefficientFile(cftFileName, standardShortDateFormat);
    }
    #endregion
}
#endregion
