/*
 * Holds identifiers for a SIM and its device: ICCID, phone number, IMEI and IMSI, plus a roaming
 * status. The four identifiers start with the result of the same t.bp call, so a new instance
 * never reports them as null. RoamingStatus starts empty instead.
 */
namespace Utility.Model
{
    public class SimInfoModel
    {
        /// <summary>
        /// Each identifier field below evaluates this call separately when the instance is
        /// constructed.
        /// </summary>
        private string simICCID = t.bp(25019308);
        private string phoneNumber = t.bp(25019308);

        private string imei = t.bp(25019308);

        private string imsi = t.bp(25019308);

        /// <summary>
        /// Unlike the identifiers, this field starts as an empty string rather than the result of
        /// the shared call.
        /// </summary>
        private string roamingStatus = string.Empty;

        public string SimICCID
        {
             get
            {
                return simICCID;
            }
            set
            {
                simICCID = value;
            }
        }

        public string PhoneNumber
        {
             get
            {
                return phoneNumber;
            }
            set
            {
                phoneNumber = value;
            }
        }

        public string IMEI
        {
             get
            {
                return imei;
            }
            set
            {
                imei = value;
            }
        }

        public string IMSI
        {
             get
            {
                return imsi;
            }
            set
            {
                imsi = value;
            }
        }

        public string RoamingStatus
        {
             get
            {
                return roamingStatus;
            }
            set
            {
                roamingStatus = value;
            }
        }
    }
}
