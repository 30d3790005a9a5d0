/*
 * Describes one program step: the mode, sample rate, total sample count, filter and gain for
 * pressure and temperature, and a list of triggers. Each trigger has a type, an exit threshold and
 * a next-step index. deepCopy duplicates a step so that changing the copy's triggers leaves the
 * original's list and trigger objects untouched. searchTrigger returns the first trigger whose
 * type matches.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace Gateway;
public class programStep
{
    public uint mode;
    public double sampleRate;
    public ulong totalSamples;
    public int pressureFilter;
    public int temperatureFilter;
    public int pressureGain;
    public int temperatureGain;
    public List<SchedulerTrigger> triggerList;

    public programStep()
    {
        this.mode = 0;
        this.totalSamples = 0;
        this.sampleRate = -1;
        this.pressureFilter = 0;
        this.temperatureFilter = 0;
        this.pressureGain = 0;
        this.temperatureGain = 0;
        this.triggerList = new List<SchedulerTrigger>();
    }

    
    public programStep deepCopy()
    {
        // MemberwiseClone would leave both steps sharing one trigger list, so the list is rebuilt
        // below with new trigger objects.
        programStep copySchedulerStep = (programStep)this.MemberwiseClone();
        if (this.triggerList != null)
        {
            copySchedulerStep.triggerList = new List<SchedulerTrigger>();
            foreach (SchedulerTrigger t in this.triggerList)
                copySchedulerStep.triggerList.Add(new SchedulerTrigger(t.type, t.exitThreshold, t.nextStep));
        }
        return copySchedulerStep;
    }

    public SchedulerTrigger searchTrigger(int type)
    {
        // Returned when no trigger matches, so a type of -1 tells the caller nothing was found. A
        // match is the list's own object, not a copy.
        SchedulerTrigger trigger = new SchedulerTrigger(-1, 0, 0);
        int i;
        // Needs triggerList to be non-null, unlike deepCopy, which checks for null.
        for(i=0;i<this.triggerList.Count;i++)
        {
            if(type == this.triggerList[i].type)
            {
                trigger = this.triggerList[i];
                break;
            }
        }
        return trigger;
    }

    public class SchedulerTrigger
    {
        public static class TriggerType { public const int TimeTrigger = 0; }
        public SchedulerTrigger(int type, double exitThreshold, int nextStep)
        {
            this.type = type;
            this.exitThreshold = exitThreshold;
            this.nextStep = nextStep;
        }
        public int type;
        public double exitThreshold;
        public int nextStep;
    }
}
