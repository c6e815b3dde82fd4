using System;
using System.Linq;

namespace Utility.Model
{
    /// <summary>
    /// Serializable lets the runtime serialize the private fields directly.
    /// </summary>
    [Serializable]
    public class DataUsageModel
    {
        /// <summary>
        /// Store interface id.
        /// </summary>
        private int mInterfaceId;

        /// <summary>
        /// Store interface network description.
        /// </summary>
        private string mNetworkDescription;

        /// <summary>
        /// Store interface adapter physical address.
        /// </summary>
        private string mPhysicalAddress;

        /// <summary>
        /// Store interface start time.
        /// </summary>
        private string mStartTime;

        /// <summary>
        /// Store interface Sent bytes.
        /// </summary>
        private long mSent;

        /// <summary>
        /// Store interface Received bytes.
        /// </summary>
        private long mReceived;

        /// <summary>
        /// Store Total Sent bytes.
        /// </summary>
        private long mTotalSent;

        /// <summary>
        /// Store Total Received bytes.
        /// </summary>
        private long mTotalReceived;

        /// <summary>
        /// Store interface Sent to wifi bytes.
        /// </summary>
        private long mSentWiFi;

        /// <summary>
        /// Store interface received from wifi bytes.
        /// </summary>
        private long mReceivedWiFi;

        /// <summary>
        /// Store interface sent to mobile bytes.
        /// </summary>
        private long mSentMobile;

        /// <summary>
        /// Store interface received from mobile bytes.
        /// </summary>
        private long mReceivedMobile;

        /// <summary>
        /// Store interface endtime.
        /// </summary>
        private string mEndTime;

        /// <summary>
        /// Store user data sync bytes.
        /// </summary>
        private long mSync;

        /// <summary>
        /// Store interface total mobile data sync in bytes.
        /// </summary>
        private long mTotalMobileData;

        /// <summary>
        /// Initialize the instance of internet usage model class.
        /// </summary>
        public DataUsageModel()
        {
            // Strings start empty here, but StartTime and EndTime are not set and stay null.
            InterfaceId = 0;
            NetworkDescription = string.Empty;
            PhysicalAddress = string.Empty;
            Sent = 0;
            Received = 0;
            TotalSent = 0;
            TotalReceived = 0;
            Sync = 0;
            TotalMobileData = 0;
            SentWiFi = 0;
            ReceivedWiFi = 0;
            SentMobile = 0;
            ReceivedMobile = 0;
        }

        /// <summary>
        /// Initialize the instance of internet usage model class by setting the specified parameters.
        /// </summary>
        /// <param name="startTime">Represent usage start time.</param>
        /// <param name="endTime">Represent usage end time.</param>
        /// <param name="sent_WiFi">Represent Sent to wifi bytes.</param>
        /// <param name="received_WiFi">Represent Received from wifi bytes.</param>
        /// <param name="sent_Mobile">Represent Sent to mobile bytes.</param>
        /// <param name="received_Mobile">Represent Received from mobile bytes.</param>
        public DataUsageModel(string startTime, string endTime, long sent_WiFi, long received_WiFi, long sent_Mobile, long received_Mobile)
        {
            // Only the times and the WiFi and mobile counts are set; InterfaceId is 0 and
            // NetworkDescription and PhysicalAddress stay null.
            StartTime = startTime;
            EndTime = endTime;
            SentWiFi = sent_WiFi;
            ReceivedWiFi = received_WiFi;
            SentMobile = sent_Mobile;
            ReceivedMobile = received_Mobile;
        }

        /// <summary>
        /// Initialize the instance of internet usage model class by setting the specified parameters.
        /// </summary>
        /// <param name="sentBytes">Represent Sent bytes.</param>
        /// <param name="receivedBytes">Represent Received bytes.</param>
        /// <param name="totalSentBytes">Represent total Sent bytes.</param>
        /// <param name="totalReceivedBytes">Represent total Received bytes.</param>
        public DataUsageModel(long sentBytes, long receivedBytes, long totalSentBytes, long totalReceivedBytes)
        {
            // Only the four byte counts are set; the time and description strings stay null.
            Sent = sentBytes;
            Received = receivedBytes;
            TotalSent = totalSentBytes;
            TotalReceived = totalReceivedBytes;
        }

        /// <summary>
        /// Gets or sets interface id.
        /// </summary>
        public int InterfaceId
        {
            get
            {
                return mInterfaceId;
            }

            set
            {
                mInterfaceId = value;
            }
        }

        /// <summary>
        /// Gets or sets interface network description.
        /// </summary>
        public string NetworkDescription
        {
            get
            {
                return mNetworkDescription;
            }

            set
            {
                mNetworkDescription = value;
            }
        }

        /// <summary>
        /// Gets or sets interface adapter physical address.
        /// </summary>
        public string PhysicalAddress
        {
            get
            {
                return mPhysicalAddress;
            }

            set
            {
                mPhysicalAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets interface stastistics start time.
        /// </summary>
        public string StartTime
        {
            get
            {
                return mStartTime;
            }

            set
            {
                mStartTime = value;
            }
        }

        /// <summary>
        /// Gets or sets interface Sent bytes.
        /// </summary>
        public long Sent
        {
            get
            {
                return mSent;
            }

            set
            {
                // A long holds byte counts beyond the 2 GB that an int could hold.
                mSent = value;
            }
        }

        /// <summary>
        /// Gets or sets interface Received bytes.
        /// </summary>
        public long Received
        {
            get
            {
                return mReceived;
            }

            set
            {
                mReceived = value;
            }
        }

        /// <summary>
        /// Gets or sets total Sent bytes.
        /// </summary>
        public long TotalSent
        {
            get
            {
                return mTotalSent;
            }

            set
            {
                // The totals are kept apart from Sent and Received; nothing here keeps them in
                // step.
                mTotalSent = value;
            }
        }

        /// <summary>
        /// Gets or sets total Received bytes.
        /// </summary>
        public long TotalReceived
        {
            get
            {
                return mTotalReceived;
            }

            set
            {
                mTotalReceived = value;
            }
        }

        /// <summary>
        /// Gets or sets interface Sent to wifi bytes.
        /// </summary>
        public long SentWiFi
        {
            get
            {
                return mSentWiFi;
            }

            set
            {
                mSentWiFi = value;
            }
        }

        /// <summary>
        /// Gets or sets interface Received from wifi bytes.
        /// </summary>
        public long ReceivedWiFi
        {
            get
            {
                return mReceivedWiFi;
            }

            set
            {
                mReceivedWiFi = value;
            }
        }

        /// <summary>
        /// Gets or sets interface Sent to mobile bytes.
        /// </summary>
        public long SentMobile
        {
            get
            {
                return mSentMobile;
            }

            set
            {
                mSentMobile = value;
            }
        }

        /// <summary>
        /// Gets or sets interface Received from mobile bytes.
        /// </summary>
        public long ReceivedMobile
        {
            get
            {
                return mReceivedMobile;
            }

            set
            {
                mReceivedMobile = value;
            }
        }

        /// <summary>
        /// Gets or sets interface statistics end time.
        /// </summary>
        public string EndTime
        {
            get
            {
                return mEndTime;
            }

            set
            {
                mEndTime = value;
            }
        }

        /// <summary>
        /// Gets or sets interface sync bytes.
        /// </summary>
        public long Sync
        {
            get
            {
                return mSync;
            }

            set
            {
                mSync = value;
            }
        }

        /// <summary>
        /// Gets or sets total mobile data used in bytes.
        /// </summary>
        public long TotalMobileData
        {
            get
            {
                // Set only by hand; it is not worked out from SentMobile plus ReceivedMobile.
                return mTotalMobileData;
            }

            set
            {
                mTotalMobileData = value;
            }
        }
    }
}
