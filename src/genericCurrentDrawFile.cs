/*
 * Parses a text table of temperatures and current draws into three parallel lists. It also reads
 * four duration figures from the header and tracks the minimum and maximum of each column. A
 * subclass constructor passes a byte array to ReadFile, calls equalizeArrayListSize only if
 * reading succeeded, and then sets the validity flag from that result. ReadFile fills the
 * protected fields that the read-only properties expose, and deepCopy gives a copy with its own
 * lists. The order read, trim, mark valid matters: trimming is what makes index i of the three
 * lists one table row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;
using Gateway.Device_Classes.Memory_Tools;

namespace Gateway;
/// <summary>
/// Holds all parsed state in protected fields and never reads a file by itself; a subclass sets
/// boardType and supportedTools and starts the loading.
/// </summary>
public class genericCurrentDrawFile
{

    //Variables
    protected CultureInfo englishCanadaCultureInfo = new CultureInfo("en-CA");

    // Board parameters
    protected string boardType = "";
    /// <summary>
    /// Four slots that ReadFile fills from the third through sixth header lines in order. ReadFile
    /// replaces this array with a new one, so an array taken earlier from SampleDuration keeps its
    /// old values.
    /// </summary>
    protected double[] sampleDuration = { 0, 0, 0, 0 };
    /// <summary>
    /// Stays null in this class, so SupportedTools returns null unless a subclass creates the list,
    /// as Laf6CurrentDrawFile does.
    /// </summary>
    protected List<string> supportedTools;

    // Arrays
    protected List<double> temperatureArray = new List<double>();
    /// <summary>
    /// Parallel to temperatureArray: after equalizeArrayListSize, entry i of each of the three
    /// lists belongs to the same table row.
    /// </summary>
    protected List<double> currentDrawSleepingArray = new List<double>();
    protected List<double> currentDrawSamplingArray = new List<double>();

    // Current Draw Table Statistics
    protected double minTemperature = double.MaxValue;
    /// <summary>
    /// Each min/max pair starts at the opposite end of the double range, so the first parsed value
    /// of a column replaces both. A column with no parsed number keeps these starting values, so
    /// MinTemperature would stay double.MaxValue.
    /// </summary>
    protected double maxTemperature = double.MinValue;
    protected double minCurrentDrawSleep = double.MaxValue;
    protected double maxCurrentDrawSleep = double.MinValue;
    protected double minCurrentDrawSampling = double.MaxValue;
    protected double maxCurrentDrawSampling = double.MinValue;

    // File Validity
    protected bool validCurrentDrawFile = false;

    /// <summary>
    /// MemberwiseClone copies every field by reference, then each of the three lists is rebuilt
    /// value by value so the copy and the original can change apart. sampleDuration and
    /// supportedTools stay shared between the two objects, and a null list stays null in the copy.
    /// </summary>
    public genericCurrentDrawFile deepCopy()
    {
        genericCurrentDrawFile currentDrawFile = (genericCurrentDrawFile)MemberwiseClone();

        // handle deep copy of arrays
        if (temperatureArray != null)
        {
            currentDrawFile.temperatureArray = new List<double>();
            for (int i = 0; i < temperatureArray.Count; i++)
            {
                currentDrawFile.temperatureArray.Add(temperatureArray[i]);
            }
        }

        if (currentDrawSleepingArray != null)
        {
            currentDrawFile.currentDrawSleepingArray = new List<double>();
            for (int i = 0; i < currentDrawSleepingArray.Count; i++)
            {
                currentDrawFile.currentDrawSleepingArray.Add(currentDrawSleepingArray[i]);
            }
        }
        if (currentDrawSamplingArray != null)
        {
            currentDrawFile.currentDrawSamplingArray = new List<double>();
            for (int i = 0; i < currentDrawSamplingArray.Count; i++)
            {
                currentDrawFile.currentDrawSamplingArray.Add(currentDrawSamplingArray[i]);
            }
        }

        return currentDrawFile;
    }

    // File Loading
    protected virtual bool ReadFile(byte[] currentDrawFile)
    {
        //Read the file
        MemoryStream myStream = new MemoryStream(currentDrawFile);
        // Each header line comes from ReadLine. If the data ends early, ReadLine yields null,
        // Substring then throws, and the outer catch turns that into a false result.
        StreamReader sr = new StreamReader(myStream);

        string strLine = "";
        string strConverted = "";

        // A fresh zeroed array, so any duration not reached before a failure reads as 0.
        sampleDuration = new double[4];

        bool success = true;
        char[] charArray;
        // Column counter for the table: -1 means no value has been seen yet. It is advanced before
        // each value, so the first value lands in column 0.
        int currentArrayIndex = -1;
        double currentTemperature = 0;
        double currentCurrentDrawSleeping = 0;
        double currentCurrentDrawSampling = 0;

        try
        {
            if (sr != null)
            {
                // Parameters Section
                strLine = sr.ReadLine();                    // Board type
                strLine = sr.ReadLine();                    // Date
                strLine = sr.ReadLine();                    // Time

                // The value is the text after the first ':'; with no ':' IndexOf gives -1, so the
                // whole line is parsed. The third line feeds slot 0, so "x: 2.5" gives 2.5 because
                // surrounding spaces are allowed. Text that is not a number gives 0 and does not
                // fail the read.
                strConverted = strLine.Substring(strLine.IndexOf(':') + 1);
                try
                {
                    // The en-CA culture is given so that '.' is read as the decimal point whatever
                    // culture the machine uses.
                    sampleDuration[0] = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                }
                catch (FormatException)
                {
                    sampleDuration[0] = 0;
                }

                strLine = sr.ReadLine();                    // Sleeping duration
                strConverted = strLine.Substring(strLine.IndexOf(':') + 1);
                try
                {
                    sampleDuration[1] = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                }
                catch (FormatException)
                {
                    sampleDuration[1] = 0;
                }

                strLine = sr.ReadLine();                    // Sampling duration
                strConverted = strLine.Substring(strLine.IndexOf(':') + 1);
                try
                {
                    sampleDuration[2] = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                }
                catch (FormatException)
                {
                    sampleDuration[2] = 0;
                }

                strLine = sr.ReadLine();                    // Transmitting duration
                strConverted = strLine.Substring(strLine.IndexOf(':') + 1);
                try
                {
                    sampleDuration[3] = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                }
                catch (FormatException)
                {
                    sampleDuration[3] = 0;
                }

                // These two lines are skipped, so the table must start on the ninth line of the
                // data.
                strLine = sr.ReadLine();                    // Empty line
                strLine = sr.ReadLine();                    // Title Line

                // Start of the Table
                strLine = sr.ReadToEnd();                   // Read the rest of the file
                charArray = strLine.ToCharArray();
                currentArrayIndex = -1;
                strConverted = "";

                // The rest of the text is scanned one character at a time. Tab, space, CR and LF
                // end a token, and a run of them yields no empty tokens because of the check
                // below.
                for (int i = 0; i < charArray.Length; i++)
                {

                    if (charArray[i] == Convert.ToChar(0x09) || charArray[i] == ' ' || charArray[i] == '\n' || charArray[i] == '\r')   // Tab or space or new line or carriage return
                    {
                        if (strConverted != "")
                        {
                            try
                            {
                                // Columns cycle 0, 1, 2, 0. For example, "25 1.2 0.03\r\n30 1.4
                                // 0.04" gives temperatures 25 and 30, sampling 1.2 and 1.4, and
                                // sleeping 0.03 and 0.04. The count of values, not the line
                                // breaks, decides the column, so a row with a missing value shifts
                                // every later value into another column.
                                currentArrayIndex = currentArrayIndex + 1;
                                if (currentArrayIndex >= 3)
                                {
                                    currentArrayIndex = 0;
                                }

                                // Column 1 is sampling current and column 2 is sleeping current,
                                // so the table's second and third columns must be in that order.
                                switch (currentArrayIndex)
                                {
                                    case 0:
                                        // Temperature
                                        currentTemperature = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                        // A value that does not parse throws before min and max
                                        // are touched, so NaN placeholders never change the
                                        // extremes.
                                        if (currentTemperature < minTemperature)
                                        {
                                            minTemperature = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                        }
                                        if (currentTemperature > maxTemperature)
                                        {
                                            maxTemperature = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                        }
                                        temperatureArray.Add(currentTemperature);
                                        break;

                                    case 1:
                                        // Current Draw Sampling
                                        currentCurrentDrawSampling = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                        if (currentCurrentDrawSampling < minCurrentDrawSampling)
                                        {
                                            minCurrentDrawSampling = Convert.ToDouble(strConverted, englishCanadaCultureInfo);

                                        }
                                        if (currentCurrentDrawSampling > maxCurrentDrawSampling)
                                        {
                                            maxCurrentDrawSampling = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                        }
                                        currentDrawSamplingArray.Add(currentCurrentDrawSampling);
                                        break;

                                    case 2:
                                        // Current Draw Sleeping
                                        currentCurrentDrawSleeping = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                        if (currentCurrentDrawSleeping < minCurrentDrawSleep)
                                        {
                                            minCurrentDrawSleep = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                        }
                                        if (currentCurrentDrawSleeping > maxCurrentDrawSleep)
                                        {
                                            maxCurrentDrawSleep = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                        }
                                        currentDrawSleepingArray.Add(currentCurrentDrawSleeping);
                                        break;

                                }

                            }
                            catch
                            {
                                // The column was already advanced for this token; a value that
                                // does not parse keeps its place as NaN, so the values after it
                                // stay in their columns and rows.
                                new List<double>[] { temperatureArray, currentDrawSamplingArray, currentDrawSleepingArray }[currentArrayIndex].Add(double.NaN);
                            }

                            // The token is cleared whether it parsed or went to the catch, so the
                            // next characters start a new token.
                            strConverted = "";
                        }
                    }
                    else
                    {
                        // Any other character, letters included, joins the token; whether it is a
                        // number is only checked when the token ends.
                        strConverted = strConverted + charArray[i];
                    }
                }

                // Add last number converted (data is at the end of the file)
                if (strConverted != "")
                {
                    // The text can end without a separator, which leaves the last token pending
                    // here. This block repeats the loop's handling so that token is stored in the
                    // next column as well.
                    try
                    {
                        currentArrayIndex = currentArrayIndex + 1;
                        if (currentArrayIndex >= 3)
                        {
                            currentArrayIndex = 0;
                        }

                        switch (currentArrayIndex)
                        {
                            case 0:
                                // Temperature
                                currentTemperature = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                if (currentTemperature < minTemperature)
                                {
                                    minTemperature = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                }
                                if (currentTemperature > maxTemperature)
                                {
                                    maxTemperature = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                }
                                temperatureArray.Add(currentTemperature);
                                break;

                            case 1:
                                // Current Draw Sampling
                                currentCurrentDrawSampling = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                if (currentCurrentDrawSampling < minCurrentDrawSampling)
                                {
                                    minCurrentDrawSampling = Convert.ToDouble(strConverted, englishCanadaCultureInfo);

                                }
                                if (currentCurrentDrawSampling > maxCurrentDrawSampling)
                                {
                                    maxCurrentDrawSampling = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                }
                                currentDrawSamplingArray.Add(currentCurrentDrawSampling);
                                break;

                            case 2:
                                // Current Draw Sleeping
                                currentCurrentDrawSleeping = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                if (currentCurrentDrawSleeping < minCurrentDrawSleep)
                                {
                                    minCurrentDrawSleep = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                }
                                if (currentCurrentDrawSleeping > maxCurrentDrawSleep)
                                {
                                    maxCurrentDrawSleep = Convert.ToDouble(strConverted, englishCanadaCultureInfo);
                                }
                                currentDrawSleepingArray.Add(currentCurrentDrawSleeping);
                                break;

                        }

                    }
                    catch
                    {
                        // Same NaN placeholder as in the loop, so the final token keeps its
                        // column.
                        new List<double>[] { temperatureArray, currentDrawSamplingArray, currentDrawSleepingArray }[currentArrayIndex].Add(double.NaN);
                    }

                    strConverted = "";

                }


            }
        }
        catch { success = false; }

        // False only when something outside the per-token handlers threw, such as a short header.
        // Values added before the throw stay in the lists and in the min/max fields.
        return success;
    }

    /// <summary>
    /// Trims all three lists to the shortest length by removing from the end, so a last row with
    /// only one or two values is dropped. For example, counts 5, 5 and 4 become 4, 4 and 4. The
    /// min/max fields are not recomputed, so they can still include a dropped value.
    /// </summary>
    protected void equalizeArrayListSize()
    {
        double minimumSize = System.Double.MinValue;

        // Nothing is removed when all three counts already match.
        if (temperatureArray.Count != currentDrawSamplingArray.Count || temperatureArray.Count != currentDrawSleepingArray.Count || currentDrawSamplingArray.Count != currentDrawSleepingArray.Count)
        {
            minimumSize = temperatureArray.Count;
            if (currentDrawSamplingArray.Count < minimumSize)
            {
                minimumSize = currentDrawSamplingArray.Count;
            }
            if (currentDrawSleepingArray.Count < minimumSize)
            {
                minimumSize = currentDrawSleepingArray.Count;
            }

            // Remove extra values
            for (int i = temperatureArray.Count - 1; i > minimumSize - 1; i--)
            {
                // Each loop runs from the last index down, so RemoveAt never shifts an element
                // that is still to be visited. With minimumSize 4, every index above 3 is removed.
                temperatureArray.RemoveAt(i);
            }

            for (int i = currentDrawSamplingArray.Count - 1; i > minimumSize - 1; i--)
            {
                currentDrawSamplingArray.RemoveAt(i);
            }

            for (int i = currentDrawSleepingArray.Count - 1; i > minimumSize - 1; i--)
            {
                currentDrawSleepingArray.RemoveAt(i);
            }
        }

    }

    //Accessors
    public string BoardType
    {
        get
        {
            return boardType;
        }
    }

    /// <summary>
    /// Returns the stored array itself, so changing an element changes this object. Slot 0 comes
    /// from the third header line and slots 1 to 3 from the next three lines.
    /// </summary>
    public double[] SampleDuration
    {
        get
        {
            return sampleDuration;
        }
    }

    /// <summary>
    /// The list properties return the stored lists themselves. A caller that adds or removes
    /// entries breaks row alignment for every other reader; deepCopy gives lists that can be
    /// changed apart.
    /// </summary>
    public List<double> TemperatureArray
    {
        get
        {
            return temperatureArray;
        }
    }

    public List<double> CurrentDrawSleepingArray
    {
        get
        {
            return currentDrawSleepingArray;
        }
    }

    public List<double> CurrentDrawSamplingArray
    {
        get
        {
            return currentDrawSamplingArray;
        }

    }

    public List<string> SupportedTools { get { return supportedTools; } }

    /// <summary>
    /// Before any temperature has parsed, this returns double.MaxValue and MaxTemperature returns
    /// double.MinValue; the current-draw extremes behave the same way.
    /// </summary>
    public double MinTemperature
    {
        get
        {
            return minTemperature;
        }
    }

    public double MaxTemperature
    {
        get
        {
            return maxTemperature;
        }
    }

    public double MinCurrentDrawSleep
    {
        get
        {
            return minCurrentDrawSleep;
        }
    }

    public double MaxCurrentDrawSleep
    {
        get
        {
            return maxCurrentDrawSleep;
        }
    }

    public double MinCurrentDrawSampling
    {
        get
        {
            return minCurrentDrawSampling;
        }

    }

    public double MaxCurrentDrawSampling
    {
        get
        {
            return maxCurrentDrawSampling;
        }
    }

    /// <summary>
    /// The Laf6CurrentDrawFile constructor sets this from ReadFile's result. The setter is public,
    /// so other code can change the flag without any reload.
    /// </summary>
    public bool ValidCurrentDrawFile
    {
        get
        {
            return validCurrentDrawFile;
        }
        set
        {
            validCurrentDrawFile = value;
        }
    }
}

/// <summary>
/// Loads its table once, in the constructor, from a byte array resource; nothing reloads it
/// afterwards.
/// </summary>
class Laf6CurrentDrawFile : genericCurrentDrawFile
{
    public Laf6CurrentDrawFile()
    {
        englishCanadaCultureInfo = new CultureInfo("en-CA");

        boardType = deviceResource.laf6;

        supportedTools = new List<string>();
        supportedTools.Add("Laf 6");

        // ReadFile must run first, because equalizeArrayListSize only trims what has been read.
        // The flag is set only after trimming, so an instance marked valid has three lists of
        // equal length.
        if (ReadFile(Gateway.Device_Classes.Memory_Tools.deviceResource.Laf6_Current_Draw))
        {
            equalizeArrayListSize();
            ValidCurrentDrawFile = true;
        }
        else
        {
            // On failure the lists are left untrimmed and may hold partial rows from before the
            // error.
            ValidCurrentDrawFile = false;
        }
    }
}
