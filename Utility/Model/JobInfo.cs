/*
 * Job record with public fields whose status starts as SCHEDULED and whose other fields keep their
 * defaults.
 */
using Utility.Enums;

namespace Utility.Model
{
    public class JobInfo
    {
        public JobInfo()
        {
            // Without this line the status would be the enum's default value rather than
            // SCHEDULED.
            jobStatus = JobStatus.SCHEDULED;
        }

        public string jobId;
        public string jobXml;
        public JobType jobType;
        public JobStatus jobStatus;
        public JobName jobName;
    }
}
