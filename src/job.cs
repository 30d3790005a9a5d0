using System;
using System.Windows.Forms;
using System.Management;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Diagnostics.Eventing;

namespace Gateway;
/// <summary>
/// One downloaded logging session. Each copy built by deepCopy gets its own lists, history entry
/// and program, but the value fields and strings are copied as they stand.
/// </summary>
public class job
{
    //index denoting the job
    public int jobIndex;
    //total blocks in job
    public int totalBlocks;
    //sample count within the downloaded job
    public int sampleCounter;
    //start block
    public int startBlock;
    //end block
    public int endBlock;
    //start sector
    public int startSector;
    //end sector
    public int endSector;
    //start chip
    public int startChip;
    //end chip
    public int endChip;
    //total job duration
    public double jobDuration_Seconds;
    //global minimum temperature in Pressure and Temperature codes
    public UInt32 minimumTemperature_PressureCount;
    public UInt32 minimumTemperature_TemperatureCount;
    //global maximum temperature in Pressure and Temperature codes
    public UInt32 maximumTemperature_PressureCount;
    public UInt32 maximumTemperature_TemperatureCount;
    //global minimum pressure in Pressure and Temperature codes
    public UInt32 minimumPressure_PressureCount;
    public UInt32 minimumPressure_TemperatureCount;
    //global maximum pressure in Pressure and Temperature codes
    public UInt32 maximumPressure_PressureCount;
    public UInt32 maximumPressure_TemperatureCount;
    //global minimum real temperature in Fahrenheit
    public double minimumRealTemperature;
    //global maximum real temperature in Fahrenheit
    public double maximumRealTemperature;
    //global minimum real pressure in Psi
    public double minimumRealPressure;
    //global maximum real pressure in Psi
    public double maximumRealPressure;
    //file name of real values CSV file e.g. Job_1_Real_Values_21-OCT-2010-15-25-00.csv  
    public string realValuesFileName;
    //file name of raw codes CSV file e.g. Job_1_Raw_Codes_21-OCT-2010-16-31-00.csv
    public string rawValuesFileName;
    //file name of voltages CSV file e.g. Job_1_Voltages_21-OCT-2010-16-54-00.csv
    public string voltageFileName;
    //file name of real values MDX file 
    public string realValuesEncodedFileName;
    //file name of raw codes MDX file
    public string rawValuesEncodedFileName;
    //file name of voltages MDX file
    public string voltageEncodedFileName;
    //file name of job program
    public string jobProgramFileName;
    //is auto start enabled
    public bool enableAutoStart;
    //pressure auto start threshold
    public double pressureAutoStartThreshold;
    //temperature auto start threshold
    public double temperatureAutoStartThreshold;
    //history entry associated with the job
    public historyEntry historyEntry;
    //list to store samples
    public List<sample> samples;
    //list to store selected chip
    public List<int> chipSet;
    //flag indicating success
    public bool jobDownloaded;
    //flag to indicate whether job is valid, which could be invalid if 
    //the job is downloaded during the middle of a logging
    public bool invalidJob;
    //flag to indicate whether job exceeds allowed temperature
    public bool jobExceedsAllowedTempsFlag;
    //flag to indicate whether job exceeds allowed pressure
    public bool jobExceedsAllowedPressFlag;
    //start time of job to be used for MDX file header
    public DateTime jobStartTime;
    //job specific program
    public deviceSettings jobProgram;
    //time increment that was used in logging the job
    public double timeIncrement;
    //boolean to indicate whether the job blocks are contiguous
    public bool isContiguous;
    //boolean to indicate whether job samples data are redundant due to 4096 sectors loop problem
    public bool isRedundant;
    //boolean to indicate whether SR mode was enabled during the logging of the job
    public bool enableSROMode;

    /// <summary>
    /// constructor 
    /// </summary>
    public job()
    {
        jobIndex = 0;
        totalBlocks = 0;
        sampleCounter = 0;
        startBlock = 0;
        endBlock = 0;
        startSector = 0;
        endSector = 0;
        startChip = 0;
        endChip = 0;
        chipSet = new List<int>();
        enableAutoStart = false;
        pressureAutoStartThreshold = 0;
        temperatureAutoStartThreshold = 0;
        // Minimums start at MaxValue and maximums at zero or MinValue so the first sample always
        // replaces both. Until a sample is seen, each minimum stays above its maximum.
        minimumTemperature_PressureCount = UInt32.MaxValue;
        minimumTemperature_TemperatureCount = UInt32.MaxValue;
        maximumTemperature_PressureCount = 0;
        maximumTemperature_TemperatureCount = 0;
        minimumPressure_PressureCount = UInt32.MaxValue;
        minimumPressure_TemperatureCount = UInt32.MaxValue;
        maximumPressure_PressureCount = 0;
        maximumPressure_TemperatureCount = 0;
        minimumRealTemperature = Double.MaxValue;
        maximumRealTemperature = Double.MinValue;
        minimumRealPressure = Double.MaxValue;
        // With no samples, maximumRealPressure and maximumRealTemperature stay at Double.MinValue,
        // so checkJobLimits raises neither flag.
        maximumRealPressure = Double.MinValue;
        realValuesFileName = "";
        rawValuesFileName = "";
        realValuesEncodedFileName = "";
        rawValuesEncodedFileName = "";
        voltageFileName = "";
        voltageEncodedFileName = "";
        samples = new List<sample>();
        this.historyEntry = new historyEntry();
        invalidJob = false;
        jobDownloaded = false;
        jobExceedsAllowedTempsFlag = false;
        jobExceedsAllowedPressFlag = false;
        jobStartTime = DateTime.FromOADate(0);
        jobProgram = new deviceSettings();
        timeIncrement = 1;
        isContiguous = true;
        isRedundant = false;
        enableSROMode = false;
    }

    /// <summary>
    /// deep copy of this job
    /// </summary>
    /// <returns></returns>
    public job deepCopy()
    {
        // MemberwiseClone copies every field, and the reference fields are then replaced so the
        // copy shares no lists or entries with this job.
        job retVal = (job)this.MemberwiseClone();

        //deep copy of chipSet
        retVal.chipSet = new List<int>(this.chipSet);
   
        //deep copy of samples
        retVal.samples = new List<sample>(this.samples);

        //deep copy of historyEntry
        retVal.historyEntry = this.historyEntry.deepCopy();

        // The start time is rebuilt from whole date and time parts, so the copy loses fractions of
        // a second and its DateTimeKind becomes Unspecified.
        retVal.jobStartTime = new DateTime(this.jobStartTime.Year, this.jobStartTime.Month, this.jobStartTime.Day,
                                           this.jobStartTime.Hour, this.jobStartTime.Minute, this.jobStartTime.Second);

        retVal.jobProgram = this.jobProgram.deepCopy();

        return retVal;
    }

    /// <summary>
    /// updates the history entry for the downloaded job
    /// </summary>
    public void updateJobHistoryEntry()
    {
        if(historyEntry != null)
        {
            // For example, 5400 seconds becomes 1.5 hours.
            historyEntry.jobDuration_Hours = jobDuration_Seconds / (3600.0);
            // The download date is the local time when this runs, not when the session was logged.
            historyEntry.downloadDate = DateTime.Now;
            historyEntry.totalSamples = sampleCounter;
        }
    }

    /// <summary>
    /// checks whether real codes exceed the temperature allowed for the logger
    /// whether real codes exceed the pressure allowed for the logger.
    /// </summary>
    /// <param name="myJob">job</param>
    public void checkJobLimits(ref job myJob, string pressureRating, string temperatureRating)
    {
        // Flags are set on myJob, not on this instance. An empty rating clears both flags rather
        // than leaving earlier values in place.
        if (pressureRating == "" ||
            temperatureRating == "")
        {
            myJob.jobExceedsAllowedPressFlag = false;
            myJob.jobExceedsAllowedTempsFlag = false;
        }
        else
        {
            double temperatureLimit;
            double pressureLimit;

            try
            {
                // Ratings must parse as whole numbers. A value such as "150.5", or one out of
                // Int32 range, throws and clears both flags.
                pressureLimit = Convert.ToInt32(pressureRating);
                temperatureLimit = Convert.ToInt32(temperatureRating);
            }
            catch
            {
                myJob.jobExceedsAllowedPressFlag = false;
                myJob.jobExceedsAllowedTempsFlag = false;
                return;
            }
            //check pressure limit                    
            if (myJob.maximumRealPressure > pressureLimit)
            {
                myJob.jobExceedsAllowedPressFlag = true;
            }
            else
            {
                myJob.jobExceedsAllowedPressFlag = false;
            }
            //check temperature limit
            if (myJob.maximumRealTemperature > temperatureLimit)
            {
                myJob.jobExceedsAllowedTempsFlag = true;
            }
            else
            {
                myJob.jobExceedsAllowedTempsFlag = false;
            }
        }
    }  
}
