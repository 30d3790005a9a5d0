using System;

namespace Gateway
{
    /// <summary>
    /// The device information block of a gauge, as text fields the way the tools read them from
    /// memory and the device information form shows them.
    /// </summary>
    public class deviceInfoObject
    {
        public string serialNumber = "";
        public string toolType = "";
        public string pressureRating = "";
        public string temperatureRating = "";
        public string housingMaterial = "";
        public string transducerMaterial = "";
        public string threshold = "";
        public string toolBox_TimeCorrection = "";
        public string comments = "";

        public deviceInfoObject deepCopy()
        {
            // Every field is an immutable string, so a memberwise copy is a full copy.
            return (deviceInfoObject)this.MemberwiseClone();
        }
    }
}
