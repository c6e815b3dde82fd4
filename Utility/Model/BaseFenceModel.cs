namespace Utility.Model
{
    /// <summary>
    /// Holds the geofence alert settings, with one set of flags and an email id for entering the
    /// fence and another for leaving it.
    /// </summary>
    public class BaseFenceModel
    {
        /// <summary>
        /// flag to enable fence
        /// </summary>
        private bool mEnableFence;

        /// <summary>
        /// fence job out
        /// </summary>
        private FenceJobModel[] mJobOut;

        /// <summary>
        /// fence job in
        /// </summary>
        private FenceJobModel[] mJobIn;

        /// <summary>
        /// DeviceAlert in
        /// </summary>
        private bool mJobInDeviceAlert;

        /// <summary>
        /// MDM in
        /// </summary>
        private bool mJobInMDMAlert;

        /// <summary>
        /// Email in
        /// </summary>
        private bool mJobInEmailAlert;

        /// <summary>
        /// email id
        /// </summary>
        private string mJobInEmailId;

        /// <summary>
        /// out
        /// </summary>
        private bool mJobOutDeviceAlert;

        /// <summary>
        /// mdm out
        /// </summary>
        private bool mJobOutMDMAlert;

        /// <summary>
        /// email out
        /// </summary>
        private bool mJobOutEmailAlert;

        /// <summary>
        /// id
        /// </summary>
        private string mJobOutEmailId;        

        /// <summary>
        /// Gets or sets the flag to determine whether flag enabled or not.
        /// </summary>
        public bool EnableFence
        {
            get
            {
                // Can be false even when job arrays are set; nothing here ties this flag to the
                // arrays.
                return mEnableFence;
            }

            set
            {
                mEnableFence = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job for out.
        /// </summary>
        public FenceJobModel[] JobOut
        {
            get
            {
                // Null until assigned, so callers must check before looping over the jobs.
                return mJobOut;
            }

            set
            {
                mJobOut = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job for in.
        /// </summary>
        public FenceJobModel[] JobIn
        {
            get
            {
                // Null until assigned, like JobOut; an empty array and null are kept apart.
                return mJobIn;
            }

            set
            {
                mJobIn = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job in  for device alert.
        /// </summary>
        public bool FenceJobInDeviceAlert
        {
            get
            {
                // The in and out alert flags all default to false and are independent, so any mix
                // of device, MDM and email alerts can be on at once.
                return mJobInDeviceAlert;
            }

            set
            {
                mJobInDeviceAlert = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job in for mdm alert.
        /// </summary>
        public bool FenceJobInMDMAlert
        {
            get
            {
                return mJobInMDMAlert;
            }

            set
            {
                mJobInMDMAlert = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job in for email alert.
        /// </summary>
        public bool FenceJobInEmailAlert
        {
            get
            {
                return mJobInEmailAlert;
            }

            set
            {
                mJobInEmailAlert = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job in email id.
        /// </summary>
        public string FenceJobInEmailId
        {
            get
            {
                // Null by default; nothing here checks it against FenceJobInEmailAlert.
                return mJobInEmailId;
            }

            set
            {
                mJobInEmailId = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job out  for device alert.
        /// </summary>
        public bool FenceJobOutDeviceAlert
        {
            get
            {
                return mJobOutDeviceAlert;
            }

            set
            {
                mJobOutDeviceAlert = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job out  for mdm alert.
        /// </summary>
        public bool FenceJobOutMDMAlert
        {
            get
            {
                return mJobOutMDMAlert;
            }

            set
            {
                mJobOutMDMAlert = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job out  for email alert.
        /// </summary>
        public bool FenceJobOutEmailAlert
        {
            get
            {
                return mJobOutEmailAlert;
            }

            set
            {
                mJobOutEmailAlert = value;
            }
        }

        /// <summary>
        /// Gets or sets the fence job out  email id.
        /// </summary>
        public string FenceJobOutEmailId
        {
            get
            {
                // Null by default and not tied to FenceJobOutEmailAlert.
                return mJobOutEmailId;
            }

            set
            {
                mJobOutEmailId = value;
            }
        }
    }
}
