using LoggerdotNET;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using Utility;
using Utility.Enums;
using Utility.Model;
using static SQLiteUtility.DBUtility;

/// <summary>
/// Reads antivirus detections through the Defender WMI provider, keeps those changed since the
/// stored sync time, and queues them as one scheduled report job.
/// </summary>
public sealed class ThreatReporting
{
    public static string GetDefenderDuration()
    {
        string duration = null;
        try
        {
            var policyModel = LoadDevicePolicy();
            if (policyModel.DefenderPolicy != null)
            {
                duration = policyModel.DefenderPolicy.Duration;
            }
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }

        return duration;
    }

    /// <summary>
    /// Never returns null: a missing file or a read or parse failure yields an empty
    /// DevicePolicyModel, so callers only need to check its members.
    /// </summary>
    public static DevicePolicyModel LoadDevicePolicy()
    {
        DevicePolicyModel policyModel = new DevicePolicyModel();
        try
        {
            var policyModelPath = Path.Combine(UtilityClass.GetProgramDataFolder(), "PolicyModel.json");
            if (File.Exists(policyModelPath))
            {
                policyModel = JsonConvert.DeserializeObject<DevicePolicyModel>(File.ReadAllText(policyModelPath));
            }
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }

        return policyModel;
    }

    /// <summary>
    /// Overwrites PolicyModel.json with the policy it just loaded plus the new scan fields, so all
    /// other policy settings are kept as they were.
    /// </summary>
    public static void UpdateDefenderPolicy(PolicyDataModel policyDataModel)
    {
        try
        {
            var policyModel = LoadDevicePolicy();
            // DefenderPolicy is dereferenced without a null check; if it is absent, the catch
            // below logs the error and nothing is written.
            policyModel.DefenderPolicy.LastScanType = policyDataModel.ScanType;
            policyModel.DefenderPolicy.LastScanStartTime = policyDataModel.ScanStartTime;
            policyModel.DefenderPolicy.Duration = policyDataModel.Duration;
            // Compliance is reset to 0 whenever new scan details are recorded.
            policyModel.DefenderPolicy.DefenderCompliant = 0;

            var policyModelPath = Path.Combine(UtilityClass.GetProgramDataFolder(), "PolicyModel.json");
            var jsonString = JsonConvert.SerializeObject(policyModel, Formatting.Indented);
            File.WriteAllText(policyModelPath, jsonString);
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    /// <summary>
    /// Queues a report only when the builder returns non-blank XML; otherwise nothing is scheduled.
    /// </summary>
    public static void SubmitThreatReport(string lastJobEndTime)
    {
        string jobXml;
        string threatEventsJson;
        string duration;
        string jobData;
        // Reading the events also moves the stored sync time forward, even if no job ends up being
        // queued.
        threatEventsJson = GetThreatEventLogsJson();
        duration = GetDefenderDuration();
        jobData = StringTable.gf(-1554579749) + lastJobEndTime;
        JobInfo job;
        jobXml = ResponseBuilder.arz(AgentState.aoo.DeviceID, threatEventsJson, jobData, duration);
        if (!string.IsNullOrWhiteSpace(jobXml))
        {
            job = new JobInfo
            {
                jobXml = jobXml,
                jobStatus = JobStatus.NOT_STARTED,
                jobType = JobType.SCHEDULED,
                jobName = JobName.MTD_ANALYTICS_SYNC
            };
            JobScheduler.xe(job, false);
        }
    }

    /// <summary>
    /// Returns null when there are no events to send or when collection throws; that null is passed
    /// on to the response builder as the event data.
    /// </summary>
    private static string GetThreatEventLogsJson()
    {
        string json = null;
        try
        {
            var threatEvents = GetThreatEventData();
            // Keeps only detections whose ThreatID has a matching entry in MSFT_MpThreat, and
            // enriches those entries with name, category and severity.
            threatEvents = FilterThreatEventsFromIncompleteScanJobs(threatEvents);
            if (threatEvents.Any())
            {
                json = JsonConvert.SerializeObject(threatEvents);
            }
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }

        return json;
    }

    /// <summary>
    /// Builds one model per MSFT_MpThreatDetection row. A row that fails to convert is skipped
    /// silently, so one bad record does not stop the rest.
    /// </summary>
    private static IEnumerable<MTDAnalyticsModel> GetThreatEventData()
    {
        MTDAnalyticsModel threatEvent;
        List<MTDAnalyticsModel> analyticsData = new List<MTDAnalyticsModel>();
        ManagementScope scope = new ManagementScope("root\\Microsoft\\Windows\\Defender");
        ObjectQuery query = new SelectQuery("MSFT_MpThreatDetection");
        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
        {
            foreach (ManagementObject wmiEvent in searcher.Get())
            {
                try
                {
                    threatEvent = new MTDAnalyticsModel();
                    object id = wmiEvent.GetPropertyValue("ThreatID");
                    threatEvent.threatid = GetManagementObjectPropertyValue(id, false);

                    object apppackage = wmiEvent.GetPropertyValue("Resources");
                    threatEvent.apppackagename = GetAppPackageName(apppackage);

                    // A missing time becomes the DMTF form of DateTime.MinValue, so parsing always
                    // has a value to work with.
                    DateTime eventTime = ManagementDateTimeConverter.ToDateTime(GetManagementObjectPropertyValue(wmiEvent["InitialDetectionTime"], true));
                    eventTime = eventTime.ToUniversalTime();
                    // The detection time is converted to UTC before formatting. The change time
                    // below keeps local time, because it is compared with the locally stored sync
                    // time.
                    threatEvent.time = eventTime.ToString("yyyy-MM-ddTHH:mm:ss");
                    DateTime lastchangedtime = ManagementDateTimeConverter.ToDateTime(GetManagementObjectPropertyValue(wmiEvent["LastThreatStatusChangeTime"], true));
                    // Sortable "yyyy-MM-dd HH:mm:ss" format, so ordering the strings matches
                    // ordering by time.
                    threatEvent.lastchangedtime = lastchangedtime.ToString("yyyy-MM-dd HH:mm:ss");
                    int statusId = Convert.ToInt32(GetManagementObjectPropertyValue(wmiEvent["ThreatStatusID"], false));
                    threatEvent.threatstatus = ((ThreatStatus)statusId).ToString();
                    analyticsData.Add(threatEvent);
                }
                catch (Exception)
                {
                }
            }
        }

        analyticsData = FilterThreatData(analyticsData);
        return analyticsData;
    }


    /// <summary>
    /// Drops events not changed after the stored sync time, then stores the newest change time from
    /// the unfiltered list as the next watermark. Any exception returns the list as it stood at
    /// that point.
    /// </summary>
    private static List<MTDAnalyticsModel> FilterThreatData(List<MTDAnalyticsModel> analyticsData)
    {
        try
        {
            // This is taken before filtering, so the watermark moves to the newest event even when
            // every event is filtered out.
            var highTimestampEvent = analyticsData.OrderByDescending(x => x.lastchangedtime).FirstOrDefault();
            var sqlLastDataSyncTime = GetLastMTDEndTime();
            if (!string.IsNullOrWhiteSpace(sqlLastDataSyncTime))
            {
                // If the stored text does not parse, dt stays at DateTime.MinValue and no event is
                // filtered out.
                DateTime.TryParse(sqlLastDataSyncTime, out DateTime dt);
                // The comparison is strict, so an event changed exactly at the watermark, for
                // example 10:00:00 when the watermark is 10:00:00, is not sent again.
                analyticsData = analyticsData.Where(x => x != null && DateTime.Compare(DateTime.Parse(x.lastchangedtime), dt) > 0).ToList();
            }
            if (highTimestampEvent != null)
            {
                UpdateLastMTDEndTime(DateTime.Parse(highTimestampEvent.lastchangedtime).ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }
        catch (Exception)
        {
        }
        return analyticsData;
    }

    /// <summary>
    /// Returns a new list holding only the matched detections. Each match is the same object from
    /// the input list, changed in place.
    /// </summary>
    private static IEnumerable<MTDAnalyticsModel> FilterThreatEventsFromIncompleteScanJobs(IEnumerable<MTDAnalyticsModel> analyticsData)
    {
        IEnumerable<MTDAnalyticsModel> mtdResourcesData;
        List<MTDAnalyticsModel> onlyResources = new List<MTDAnalyticsModel>();
        ManagementScope scope = new ManagementScope("root\\Microsoft\\Windows\\Defender");
        ObjectQuery query = new SelectQuery("MSFT_MpThreat");
        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
        {
            foreach (ManagementObject threatProperties in searcher.Get())
            {
                try
                {
                    object id = threatProperties.GetPropertyValue("ThreatID");
                    string threatId = GetManagementObjectPropertyValue(id, false);
                    // Select is lazy; AddRange below enumerates it while threatProperties still
                    // refers to the current threat.
                    mtdResourcesData = analyticsData.Where(x => x.threatid == threatId).Select(x =>
                    {
                        object threatname = threatProperties.GetPropertyValue("ThreatName");
                        x.appname = GetManagementObjectPropertyValue(threatname, false);
                        int sev = Convert.ToInt32(GetManagementObjectPropertyValue(threatProperties.GetPropertyValue("SeverityID"), false));
                        x.appcategory = GetAppCategory(sev);
                        int threatcatId = Convert.ToInt32(GetManagementObjectPropertyValue(threatProperties.GetPropertyValue("CategoryID"), false));
                        x.threatname = ((ThreatCategoryType)threatcatId).ToString();
                        object isActiveValue = threatProperties.GetPropertyValue("IsActive");
                        bool isActive = false;
                        bool.TryParse(GetManagementObjectPropertyValue(isActiveValue, false), out isActive);
                        // When IsActive parses as true, the status is set to "REMOVED".
                        if (isActive)
                        {
                            x.threatstatus = "REMOVED";
                        }
                        return x;
                    });

                    if (mtdResourcesData != null)
                    {
                        onlyResources.AddRange(mtdResourcesData);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        return onlyResources;
    }

    private static string GetAppPackageName(object resources)
    {
        string appPkgName = null;
        if (resources != null)
        {
            string[] resourcesArr = (string[])resources;
            foreach (var res in resourcesArr)
            {
                if (res.StartsWith("file:_", StringComparison.InvariantCultureIgnoreCase))
                {
                    appPkgName = res;
                    break;
                }
            }
        }
        return appPkgName;
    }

    /// <summary>
    /// Any severity id outside the listed cases stays "HIGH".
    /// </summary>
    private static string GetAppCategory(int severityId)
    {
        string severity = "HIGH";
        switch ((SeverityType)severityId)
        {
            case SeverityType.LOW:
            case SeverityType.UNKNOWN:
                {
                    severity = "LOW";
                    break;
                }
            case SeverityType.MODERATE:
                {
                    severity = "MODERATE";
                    break;
                }
            case SeverityType.HIGH:
            case SeverityType.SEVERE:
                {
                    severity = "HIGH";
                    break;
                }
        }
        return severity;
    }

    /// <summary>
    /// For a null value, a date field gets the DMTF minimum date and any other field gets an empty
    /// string.
    /// </summary>
    private static string GetManagementObjectPropertyValue(object val, bool isDateConv)
    {
        string valueString = string.Empty;
        if (val != null)
        {
            valueString = val.ToString();
        }
        else if (isDateConv)
        {
            valueString = ManagementDateTimeConverter.ToDmtfDateTime(DateTime.MinValue);
        }
        return valueString;
    }

    /// <summary>
    /// Both branches currently assign the same table, columns and values.
    /// </summary>
    private static void UpdateLastMTDEndTime(string lastscanendtime)
    {
        string TABLE_NAME = "";
        string[] ColumnNames;
        string[] ColumnValues;
        if (GetLastMTDEndTime() == StringTable.gf(-1554581153))
        {
            TABLE_NAME = "TableDataSyncInfo";
            ColumnNames = new string[] { "LastSyncTime", "CustomerId", "DeviceId" };
            ColumnValues = new string[] { lastscanendtime, AgentState.aoo.CustomerID, AgentState.aoo.DeviceID };
        }
        else
        {
            TABLE_NAME = "TableDataSyncInfo";
            ColumnNames = new string[] { "LastSyncTime", "CustomerId", "DeviceId" };
            ColumnValues = new string[] { lastscanendtime, AgentState.aoo.CustomerID, AgentState.aoo.DeviceID };
        }
        if (TABLE_NAME != null && ColumnNames != null && ColumnValues != null && lastscanendtime != null)
        {
            ExecuteQueryForUpdate(TABLE_NAME, ColumnNames, ColumnValues);
        }
    }

    private static string GetLastMTDEndTime()
    {
        string lastTime = null;
        try
        {
            // The reader callback returns a sentinel text when no row exists; any exception leaves
            // the result null.
            lastTime = ExecuteQuery($"SELECT LastSyncTime from TableDataSyncInfo WHERE  CustomerId = @CustomerId AND DeviceId = @DeviceId", new[] { "CustomerId", "DeviceId" }, new[] { AgentState.aoo.CustomerID, AgentState.aoo.DeviceID }, reader => GetLastsyncTimeData(reader)).ToString();
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }

        return lastTime;
    }

    /// <summary>
    /// Closes the reader in all cases, so the caller must not read from it afterwards.
    /// </summary>
    private static string GetLastsyncTimeData(System.Data.SQLite.SQLiteDataReader reader)
    {
        string lastTime = StringTable.gf(-1554581153);
        try
        {
            if (reader != null && reader.HasRows && reader.Read())
            {
                lastTime = reader.GetValue(0).ToString();

            }
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
        finally
        {
            reader.Close();
        }
        return lastTime;
    }
}
