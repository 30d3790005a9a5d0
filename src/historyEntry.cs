/*
 * Holds one job-history summary. It stores the minimum and maximum temperature and pressure
 * readings, each as a pair of raw pressure and temperature counts, plus the sample count, job
 * duration, a duplicate flag and the download time. The constructor sets starting values, and
 * deepCopy returns a field-by-field copy whose date is rebuilt to whole seconds.
 */
using System;
using System.Windows.Forms;

#region historyEntry

namespace Gateway;
/// <summary>
/// Holder for entries pulled from historyEntryObject.
/// </summary>
public class historyEntry
{
    // jobTemperatures
    public UInt32 minimumTemperature_PressureCount;
    public UInt32 minimumTemperature_TemperatureCount;
    public UInt32 maximumTemperature_PressureCount;
    public UInt32 maximumTemperature_TemperatureCount;

    // jobPressures
    public UInt32 minimumPressure_PressureCount;
    public UInt32 minimumPressure_TemperatureCount;
    public UInt32 maximumPressure_PressureCount;
    public UInt32 maximumPressure_TemperatureCount;

    // other
    public int totalSamples;
    public bool duplicateEntry;
    public double jobDuration_Hours;
    public DateTime downloadDate;

    /// <summary>
    /// Constructor
    /// </summary>
    public historyEntry()
    {
        // downloadDate
        downloadDate = DateTime.Now;

        // jobDuration
        jobDuration_Hours = 0;

        // totalsamples
        totalSamples = 0;

        // jobTemperatures
        minimumTemperature_PressureCount = 0xffffffff;
        // Minimum fields start at 0xffffffff, the largest UInt32, and maximum fields start at
        // zero, so the first count compared against them with less-than or greater-than would
        // replace either one.
        minimumTemperature_TemperatureCount = 0xffffffff;
        maximumTemperature_PressureCount = 0x0;
        maximumTemperature_TemperatureCount = 0x0;

        // jobPressures
        minimumPressure_PressureCount = 0xffffffff;
        minimumPressure_TemperatureCount = 0xffffffff;
        maximumPressure_PressureCount = 0x0;
        maximumPressure_TemperatureCount = 0x0;

        // duplicateEntry
        duplicateEntry = false;
    }

    public historyEntry deepCopy()
    {
        historyEntry copy = (historyEntry)this.MemberwiseClone();

        // The date is rebuilt from its parts down to whole seconds, so the copy has zero
        // milliseconds and DateTimeKind.Unspecified whatever the source date carried.
        copy.downloadDate = new DateTime(downloadDate.Year, downloadDate.Month, downloadDate.Day, downloadDate.Hour,
            downloadDate.Minute, downloadDate.Second);

        return copy;
    }
}
#endregion
