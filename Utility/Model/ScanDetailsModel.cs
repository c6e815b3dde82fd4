
/*
 * Carries scan results: the platform, the scan duration as free text and the total number of
 * threats. Note that the public name TotalThreatCount differs from the field name, and serializers
 * or callers see only the property name.
 */
namespace Utility.Model
{
    public class ScanDetailsModel 
    {
        private string platform;
        private string scanDuration;
        private int totalThreatsCount;

        public string Platform
        {
             get
            {
                return platform;
            }
            set
            {
                platform = value;
            }
        }

        public string ScanDuration
        {
             get
            {
                return scanDuration;
            }
            set
            {
                scanDuration = value;
            }
        }

        public int TotalThreatCount
        {
             get
            {
                return totalThreatsCount;
            }
            set
            {
                totalThreatsCount = value;
            }
        }
    }
}
