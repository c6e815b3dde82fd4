using System.Xml.Linq;
using Utility.Enums;
using Utility.Model;

/// <summary>
/// Passes a status that a local request carried on to the server's queue.
/// </summary>
internal static class StatusReporter
{
    internal static void yj(string status)
    {
        JobScheduler.xe(new JobInfo
        {
            jobXml = new XElement("Status", status).ToString(),
            jobName = JobName.STATUS_UPDATE
        }, false);
    }
}
