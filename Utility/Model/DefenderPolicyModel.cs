using System;

namespace Utility.Model
{
    /// <summary>
    /// class to represent DefenderPolicy model
    /// </summary>
    public class DefenderPolicyModel
    {
        /// <summary>
        /// gets or sets the LastScanType
        /// </summary>
        public string LastScanType
        {
            get
            {
                return mLastScanType;
            }

            set
            {
                mLastScanType = value;
            }
        }

        /// <summary>
        /// gets or sets the Duration
        /// </summary>
        public string Duration
        {
            get
            {
                return mDuration;
            }

            set
            {
                mDuration = value;
            }
        }

        /// <summary>
        /// gets or sets the LastScanStartTime
        /// </summary>
        public DateTime LastScanStartTime
        {
            get
            {
                // Unset dates stay at DateTime.MinValue, so a check for no scan must compare
                // against that value, not null.
                return mLastScanStartTime;
            }

            set
            {
                mLastScanStartTime = value;
            }
        }

        /// <summary>
        /// gets or sets the SystemScanTime
        /// </summary>
        public DateTime SystemScanTime
        {
            get
            {
                return mSystemScanTime;
            }

            set
            {
                mSystemScanTime = value;
            }
        }

        /// <summary>
        /// gets or sets the DefenderCompliant
        /// </summary>
        public int DefenderCompliant
        {
            get
            {
                // Held as an int code that defaults to 0; its meanings are set by whoever reads
                // it.
                return mDefenderCompliant;
            }

            set
            {
                mDefenderCompliant = value;
            }
        }

        private string mLastScanType;
        private string mDuration;
        private DateTime mLastScanStartTime;
        private DateTime mSystemScanTime;
        private int mDefenderCompliant;
    }
}
