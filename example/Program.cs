using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using LoggerdotNET;
using SQLiteUtility;
using Utility;
using Utility.Model;

/// <summary>
/// Calls each library as the rest of the agent does and prints what comes back.
/// Usage: mono Example.exe &lt;loopback port&gt;, with WMI_STANDIN_DATA naming the WMI data file.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        using (var reader = File.OpenText(Path.Combine(folder, "DataUsagePolicy.xml")))
        {
            var policy = (DataUsagePolicyModel)new XmlSerializer(typeof(DataUsagePolicyModel)).Deserialize(reader);
            Console.WriteLine("Data usage warning limit: {0} bytes", policy.MobilePolicy.WarningLimitProp);
        }

        Logger.LogException(new InvalidOperationException("example exception"));
        Console.WriteLine("Logged one exception to {0}", Path.Combine(folder, "Log.txt"));

        AgentState.aoo = new OAuthModel { CustomerID = "customer-1", DeviceID = "device-1" };
        File.Copy(Path.Combine(folder, "PolicyModel.json"), Path.Combine(UtilityClass.GetProgramDataFolder(), "PolicyModel.json"), true);
        ThreatReporting.UpdateDefenderPolicy(new PolicyDataModel { ScanType = "Full", ScanStartTime = DateTime.Now, Duration = "00:04:30" });
        Console.WriteLine("Defender scan duration: {0}", ThreatReporting.GetDefenderDuration());

        string before = NewestReportJob();
        ThreatReporting.SubmitThreatReport(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        string after = NewestReportJob();
        Console.WriteLine("Threat report job queued: {0}", after != before ? after : "none, nothing changed since the last report");

        string url = string.Format("http://127.0.0.1:{0}/", args[0]);
        new ResponseServer(url).Start();
        for (int attempt = 0; ; attempt++)
        {
            try
            {
                Console.WriteLine("Local responder answered: {0}", new WebClient().DownloadString(url + "installed"));
                break;
            }
            catch (WebException) when (attempt < 50)
            {
                Thread.Sleep(100);
            }
        }
        // Gives the log writer and the responder a moment to finish before the process ends.
        Thread.Sleep(200);
    }

    private static string NewestReportJob()
    {
        return (string)DBUtility.ExecuteQuery("SELECT JobXml FROM TableJobQueue WHERE JobName = @JobName ORDER BY rowid DESC LIMIT 1",
            new[] { "JobName" }, new[] { "MTD_ANALYTICS_SYNC" }, reader => reader.Read() ? reader.GetString(0) : null);
    }
}
