using System;
using Utility.Model;
using static SQLiteUtility.DBUtility;

/// <summary>
/// Queues jobs for the server as rows of the job table.
/// </summary>
internal static class JobScheduler
{
    /// <summary>
    /// Gives the job an id when it has none and stores it in the job table.
    /// </summary>
    internal static void xe(JobInfo job, bool flag)
    {
        if (string.IsNullOrEmpty(job.jobId))
        {
            job.jobId = Guid.NewGuid().ToString();
        }

        ExecuteQueryForUpdate("INSERT INTO TableJobQueue (JobId, JobName, JobType, JobStatus, JobXml) VALUES (@JobId, @JobName, @JobType, @JobStatus, @JobXml)",
            new[] { "JobId", "JobName", "JobType", "JobStatus", "JobXml" },
            new[] { job.jobId, job.jobName.ToString(), job.jobType.ToString(), job.jobStatus.ToString(), job.jobXml });
    }
}
