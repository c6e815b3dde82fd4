namespace Utility.Model
{
    /// <summary>
    /// class to represent BatteryRule
    /// </summary>
    public class BatteryRule
    {
        /// <summary>
        /// gets or sets the BatteryPercentage
        /// </summary>
        public int BatteryPercentage
        {
            get
            {
                // Stored as given with no range check, so values outside 0 to 100 are kept as they
                // are.
                return mBatteryPercentage;
            }

            set
            {
                mBatteryPercentage = value;
            }
        }

        /// <summary>
        /// gets or sets the PluggedStatus
        /// </summary>
        public int PluggedStatus
        {
            get
            {
                // Held as an int code rather than a bool; its meanings are set by whoever reads
                // it.
                return mPluggedStatus;
            }

            set
            {
                mPluggedStatus = value;
            }
        }

        private int mBatteryPercentage;
        private int mPluggedStatus;
    }
}
