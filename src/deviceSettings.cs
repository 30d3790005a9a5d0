/*
 * Holds the settings programmed into a device: identifying strings, dates, battery data, sampling
 * and auto-start options, and an ordered list of program steps. The constructor fills in defaults,
 * and IsContiguous and IsRedundant keep two private flags as opposites. deepCopy builds a separate
 * settings object with a new step list. The two totals each add up values over every step except
 * the last.
 */
using System;
using System.Collections.Generic;

namespace Gateway;
public class deviceSettings
{
    public List<programStep> programSteps;
    public DateTime dateProgrammed;
    public DateTime projectedStartDate;
    public string batterySerialNumber;
    public string jobNumber;
    public string ticketNumber;
    public string jobTemperatureUnits; 
    public int expectedJobTemperature;
    public double batteryAmpHours;

    public ulong cumulativeSamples;

    public int JobNumberStringLength { get { return jobNumberStringLength; } }
    private const int jobNumberStringLength = 10;
    public int TicketNumberStringLength { get { return ticketNumberStringLength; } }
    private const int ticketNumberStringLength = 15;
    public int BatterySerialStringLength { get { return batterySerialStringLength; } }
    private const int batterySerialStringLength = 10;

    public bool enableSROMode;
    private bool isContiguous;
    private bool isRedundant;

    public bool enableFastSamplingMode;
    public bool enableAutoStartMode;
    public double preAutoStatSampleRate;
    public double pressureAutoStartThreshold;
    public double temperatureAutoStartThreshold;

    public deviceSettings()
    {
        programSteps = new List<programStep>();
        batterySerialNumber = System.String.Empty;
        batteryAmpHours = 0;
        jobNumber = System.String.Empty;
        ticketNumber = System.String.Empty;
        jobTemperatureUnits = Gateway.languageResource.str_CelsiusAbbr;
        cumulativeSamples = 0;
        // Both dates start at DateTime.FromOADate(0), the OLE Automation zero date.
        projectedStartDate = DateTime.FromOADate(0);
        dateProgrammed = DateTime.FromOADate(0);
        expectedJobTemperature = -999;
        enableSROMode = false;
        // The defaults are contiguous and not redundant, which already meets the opposite-flag
        // rule the two properties enforce.
        isContiguous = true;
        isRedundant = false;
        enableFastSamplingMode = false;
        enableAutoStartMode = false;
        preAutoStatSampleRate = -1;
        pressureAutoStartThreshold = 0;
        temperatureAutoStartThreshold = 0;
    }

    public bool IsContiguous
    {
        get { return isContiguous; }
        // Setting either property also sets the other to the opposite value, so exactly one of the
        // two flags is true.
        set { 
            isContiguous = value; 
            isRedundant = !value;
        }
    }

    public bool IsRedundant
    {
        get { return isRedundant; }
        set { 
            isRedundant = value;
            isContiguous = !value;
        }
    }
    
    public deviceSettings deepCopy()
    {
        // MemberwiseClone copies field values and references, so the copy would share programSteps
        // with the original until the list is replaced below.
        deviceSettings newDs = (deviceSettings)this.MemberwiseClone();
        // Rebuilding the date from year down to second drops fractions of a second and gives a
        // DateTime whose Kind is Unspecified.
        newDs.dateProgrammed = new DateTime(this.dateProgrammed.Year, this.dateProgrammed.Month, this.dateProgrammed.Day, this.dateProgrammed.Hour, this.dateProgrammed.Minute, this.dateProgrammed.Second);
        newDs.projectedStartDate = new DateTime(this.projectedStartDate.Year, this.projectedStartDate.Month, this.projectedStartDate.Day, this.projectedStartDate.Hour, this.projectedStartDate.Minute, this.projectedStartDate.Second);

        // Copy over the scheduler steps
        newDs.programSteps = new List<programStep>();
        if (programSteps != null)
        {
            for (int i = 0; i < programSteps.Count; i++)
            {
                // Each element is added as it is; the steps themselves are not copied.
                newDs.programSteps.Add(programSteps[i]);
            }
        }

        return newDs;
    }

    public ulong getCumulativeSamples()
    {
        ulong total = 0;

        if (programSteps != null)
        {
            programStep currentStep;

            // The bound Count - 1 leaves out the last step. With three steps, only steps 0 and 1
            // are summed. An empty list gives a bound of -1, so the loop does not run and the
            // result is 0.
            for (int i = 0; i < programSteps.Count - 1; i++)
            {
                currentStep = programSteps[i];
                total += currentStep.totalSamples;
            }
        }

        return total;
    }

    public ulong getCumulativeTime()
    {
        ulong totalTime = 0;

        programStep currentStep;
        programStep.SchedulerTrigger currentTrigger;

        for (int i = 0; i < programSteps.Count - 1; i++)
        {
            currentStep = programSteps[i];

            if (currentStep.triggerList.Count > 0)
            {
                // Only the trigger returned by searchTrigger(0) is checked, and it adds to the
                // total only when it is a TimeTrigger.
                currentTrigger = currentStep.searchTrigger(0);

                if (currentTrigger.type == programStep.SchedulerTrigger.TriggerType.TimeTrigger)
                {
                    // With exit thresholds of 60 and 120 on the first two of three steps, the
                    // total is 180.
                    totalTime += (ulong)currentTrigger.exitThreshold;
                }
            }
        }

        return totalTime;
    }
}
