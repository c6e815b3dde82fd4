/*
 * Plain record of one device policy check: policy, compliance type and status codes, threshold and
 * present values as text, battery reading and state, and scan type, start time and duration.
 */
using System;

namespace Utility.Model
{
    public class PolicyDataModel
    {
        public int DevicePolicy { get; set; }
        public int ComplianceType { get; set; }
        public int ComplianceStatus { get; set; }
        /// <summary>
        /// Values are kept as strings and are not parsed or compared here.
        /// </summary>
        public string ThresholdVal { get; set; }
        public string PresentVal { get; set; }
        public string IntermediateData { get; set; }
        public double BatteryVal { get; set; }
        public int BatteryState { get; set; }
        public string ScanType { get; set; }
        public DateTime ScanStartTime { get; set; }
        public string Duration { get; set; }

    }
}
