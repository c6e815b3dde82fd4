namespace Utility.Model
{
    /// <summary>
    /// class to represent CompliancePolicy Model 
    /// </summary>
    public class CompliancePolicyModel
    {
        /// <summary>
        /// gets or sets the BatteryRule
        /// </summary>
        public BatteryRule BatteryRule
        {
            // Null until assigned, so a policy without a battery rule reads as null rather than a
            // default rule.
            get
            {
                return mBatteryRule;
            }

            set
            {
                mBatteryRule = value;
            }
        }

        /// <summary>
        /// gets or sets the LocationAccessRule
        /// </summary>
        public LocationAccessRule LocationAccessRule
        {
            get
            {
                // Null until assigned, like BatteryRule.
                return mLocationAccessRule;
            }

            set
            {
                mLocationAccessRule = value;
            }
        }

        /// <summary>
        /// gets or sets the WindowsUpdateRule
        /// </summary>
        public int WindowsUpdateRule
        {
            get
            {
                // Held as an int code that defaults to 0; its meanings are set by whoever reads
                // it.
                return mWindowsUpdateRule;
            }

            set
            {
                mWindowsUpdateRule = value;
            }
        }

        /// <summary>
        /// gets or sets the AntiVirusExpiryRule
        /// </summary>
        public AVExpiryRule AntiVirusExpiryRule
        {
            get
            {
                // Null until assigned.
                return mAntiVirusExpiryRule;
            }

            set
            {
                mAntiVirusExpiryRule = value;
            }
        }

        private BatteryRule mBatteryRule;
        private LocationAccessRule mLocationAccessRule;
        private int mWindowsUpdateRule;
        private AVExpiryRule mAntiVirusExpiryRule;
    }
}
