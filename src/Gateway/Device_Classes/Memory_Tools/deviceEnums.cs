namespace Gateway
{
    // Enumerations and constants of the device layer. Values follow the file format and time
    // format indexes of dataFileSettings (file formats 0 .rec, 1 .txt, 2 .csv, 3 old .rec; time
    // formats 0 elapsed, 1 real, 2 both; time units 0 hours, 1 minutes, 2 seconds, 3 days).

    public enum jobTimeFormat { seconds = 0, realTime = 1, realTimeAndSeconds = 2 }

    public class JobFileMM_Job
    {
        public enum Time_Format_Enumeration { TimeDiff = 0, RealTime = 1, Both = 2 }

        public enum TimeUnits_Enumeration { Hours = 0, Minutes = 1, Seconds = 2, Days = 3 }
    }

    public class dataFile
    {
        // Delimiter separated (.csv) and fixed offset (old .rec) layouts.
        public enum fileFormat_Enumeration { DSV = 2, Fixed_Offest = 3 }
    }

    // Colour index handed to setToolStripStatus.
    public static class toolStripMessageTypeCodes
    {
        public const int status = 0;
    }

    public static class commConstants
    {
        // Response wait time in seconds and retry count for short probing commands.
        public const double ONEQUARTERTIMEOUT = 0.25;
        public const int ALLOWED_RETRIES_2 = 2;
    }

    // programStep.SchedulerTrigger.type: 0 is the elapsed time (duration) trigger.
    public enum triggerTypes { Duration = 0 }
}
