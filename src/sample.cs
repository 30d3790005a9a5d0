using System;

namespace Gateway;
/// <summary>
/// Holds one reading's raw and converted pressure and temperature values, timing data, running
/// statistics, four fixed-size buffers and duplicate-detection flags, all as public mutable fields.
/// </summary>
public class sample
{
    public double realPressure;
    public double realTemperature;
    public uint rawPressure;
    public uint rawTemperature;
    public double voltage;
    public double timeStamp_Seconds;
    public uint timeStampleBytes;
    public DateTime realTimeStamp;
    public TimeSpan elapsedTime;
    public UInt64 timeCountSample;
    public double pressureRawAverage;
    public double temperatureRawAverage;
    public double pressureRealAverage;
    public double temperatureRealAverage;
    public double pressureVariance;
    public double pressureDifference;
    public double temperatureVariance;
    public double temperatureDifference;
    /// <summary>
    /// Sets the length of all four buffer arrays when the constructor runs; changing it later does
    /// not resize them.
    /// </summary>
    public int samplingCountBufferSize;
    public double[] samplingPressureRealBufferArray;
    public double[] samplingTemperatureRealBufferArray;
    public double[] samplingPressureRawBufferArray;
    public double[] samplingTemperatureRawBufferArray;
    /// <summary>
    /// These three flags are cleared in the constructor, and their matching counters further down
    /// start at zero.
    /// </summary>
    public bool duplicateDeviceRunTimeSample;
    public bool duplicateRawPressureSample;
    public bool duplicateRawTemperatureSample;
    public int duplicateDeviceRunTimeSampleCount;
    public int duplicateRawPressureCountSampleCount;
    public int duplicateRawTemperatureCountSampleCount;

    /// <summary>
    /// Converted values start as NaN, so an unset reading can be told apart from a real zero, while
    /// raw values and statistics start at zero.
    /// </summary>
    public sample(int samplingCountBufferSize)
    {
        this.realPressure = double.NaN;
        this.realTemperature = double.NaN;
        // UInt16.MinValue is 0 and widens to uint without a cast.
        this.rawPressure = UInt16.MinValue;
        this.rawTemperature = UInt16.MinValue;
        this.voltage = double.NaN;
        this.timeStamp_Seconds = double.NaN;
        this.timeStampleBytes = UInt32.MinValue;
        // Puts the timestamp at the OLE Automation base date rather than DateTime.MinValue.
        this.realTimeStamp = DateTime.FromOADate(0);
        this.elapsedTime = new TimeSpan();
        this.timeCountSample = UInt64.MinValue;
        this.pressureRealAverage = double.NaN;
        this.temperatureRealAverage = double.NaN;
        this.pressureRawAverage = 0;
        this.temperatureRawAverage = 0;
        this.pressureVariance = 0;
        this.pressureDifference = 0;
        this.temperatureVariance = 0;
        this.temperatureDifference = 0;
        this.samplingCountBufferSize = samplingCountBufferSize;
        // A size of zero gives empty buffers, and a negative size throws OverflowException when
        // the array is created.
        this.samplingPressureRealBufferArray = new double[samplingCountBufferSize];
        this.samplingTemperatureRealBufferArray = new double[samplingCountBufferSize];
        this.samplingPressureRawBufferArray = new double[samplingCountBufferSize];
        this.samplingTemperatureRawBufferArray = new double[samplingCountBufferSize];

        this.duplicateDeviceRunTimeSample = false;
        this.duplicateRawPressureSample = false;
        this.duplicateRawTemperatureSample = false;
        this.duplicateDeviceRunTimeSampleCount = 0;
        this.duplicateRawPressureCountSampleCount = 0;
        this.duplicateRawTemperatureCountSampleCount = 0;

    }
    
    /// <summary>
    /// MemberwiseClone copies fields one level deep, and the four buffer arrays are copied as well,
    /// so the copy keeps the readings it was taken with while this sample's buffers change.
    /// </summary>
    public sample deepCopy()
    {
        sample copy = (sample)this.MemberwiseClone();
        // Cloning a double[] gives a new array with the same values, so this is enough to separate
        // the copy's buffers from the original's.
        copy.samplingPressureRealBufferArray = (double[])samplingPressureRealBufferArray.Clone();
        copy.samplingTemperatureRealBufferArray = (double[])samplingTemperatureRealBufferArray.Clone();
        copy.samplingPressureRawBufferArray = (double[])samplingPressureRawBufferArray.Clone();
        copy.samplingTemperatureRawBufferArray = (double[])samplingTemperatureRawBufferArray.Clone();
        return copy;

    }

}
