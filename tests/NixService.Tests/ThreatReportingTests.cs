using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using Utility;
using Utility.Model;
using Xunit;
using static NixService.Tests.TestSupport;

namespace NixService.Tests
{
    public class ThreatReportingTests : IDisposable
    {
        private readonly string policyPath = Path.Combine(UtilityClass.GetProgramDataFolder(), "PolicyModel.json");

        public void Dispose()
        {
            File.Delete(policyPath);
        }

        [Fact]
        public void MissingOrMalformedPolicyLoadsEmpty()
        {
            File.Delete(policyPath);
            Assert.Null(ThreatReporting.LoadDevicePolicy().DefenderPolicy);

            File.WriteAllText(policyPath, "{ not json");
            Assert.Null(ThreatReporting.LoadDevicePolicy().DefenderPolicy);
        }

        [Fact]
        public void UpdateDefenderPolicyWritesScanAndKeepsTheRest()
        {
            var stored = new DevicePolicyModel
            {
                CompliancePolicy = new CompliancePolicyModel { WindowsUpdateRule = 2 },
                DefenderPolicy = new DefenderPolicyModel { DefenderCompliant = 1, LastScanType = "Quick", SystemScanTime = new DateTime(2026, 1, 2) }
            };
            File.WriteAllText(policyPath, JsonConvert.SerializeObject(stored));
            var start = new DateTime(2026, 12, 1, 9, 30, 0);

            ThreatReporting.UpdateDefenderPolicy(new PolicyDataModel { ScanType = "Full", ScanStartTime = start, Duration = "00:12:00" });

            var policy = ThreatReporting.LoadDevicePolicy();
            Assert.Equal("Full", policy.DefenderPolicy.LastScanType);
            Assert.Equal(start, policy.DefenderPolicy.LastScanStartTime);
            Assert.Equal(0, policy.DefenderPolicy.DefenderCompliant);
            Assert.Equal(new DateTime(2026, 1, 2), policy.DefenderPolicy.SystemScanTime);
            Assert.Equal(2, policy.CompliancePolicy.WindowsUpdateRule);
            Assert.Equal("00:12:00", ThreatReporting.GetDefenderDuration());
        }

        [Fact]
        public void UpdateWithoutDefenderPolicyWritesNothing()
        {
            File.WriteAllText(policyPath, "{\"CompliancePolicy\":{\"WindowsUpdateRule\":3}}");

            ThreatReporting.UpdateDefenderPolicy(new PolicyDataModel { Duration = "00:01:00" });

            Assert.Equal("{\"CompliancePolicy\":{\"WindowsUpdateRule\":3}}", File.ReadAllText(policyPath));
            Assert.Null(ThreatReporting.GetDefenderDuration());
        }

        [Fact]
        public void NewDetectionsGoIntoOneReportJobAndMoveTheWatermark()
        {
            AgentState.aoo = new OAuthModel { CustomerID = Guid.NewGuid().ToString(), DeviceID = Guid.NewGuid().ToString() };
            string data = Path.GetTempFileName();
            File.WriteAllText(data, @"{ ""root\\Microsoft\\Windows\\Defender"": {
                ""MSFT_MpThreatDetection"": [
                    { ""ThreatID"": 101, ""Resources"": [""containerfile:_C:\\a.zip"", ""file:_C:\\a.exe""], ""InitialDetectionTime"": ""20261201100000.000000+000"", ""LastThreatStatusChangeTime"": ""20261201100500.000000+000"", ""ThreatStatusID"": 3 },
                    { ""ThreatID"": 102, ""Resources"": [""file:_C:\\b.exe""], ""InitialDetectionTime"": ""20261201110000.000000+000"", ""LastThreatStatusChangeTime"": ""20261201110000.000000+000"", ""ThreatStatusID"": 1 },
                    { ""ThreatID"": 103, ""Resources"": [""file:_C:\\c.exe""], ""InitialDetectionTime"": ""20261202080000.000000+000"", ""LastThreatStatusChangeTime"": ""20261202080000.000000+000"", ""ThreatStatusID"": 1 } ],
                ""MSFT_MpThreat"": [
                    { ""ThreatID"": 101, ""ThreatName"": ""Virus:DOS/EICAR_Test_File"", ""SeverityID"": 5, ""CategoryID"": 42, ""IsActive"": false },
                    { ""ThreatID"": 102, ""ThreatName"": ""Trojan:Win32/Sample"", ""SeverityID"": 2, ""CategoryID"": 8, ""IsActive"": true } ] } }");
            Environment.SetEnvironmentVariable("WMI_STANDIN_DATA", data);
            try
            {
                ThreatReporting.SubmitThreatReport("2026-11-30 00:00:00");
                ThreatReporting.SubmitThreatReport("2026-11-30 00:00:00");
            }
            finally
            {
                Environment.SetEnvironmentVariable("WMI_STANDIN_DATA", null);
                File.Delete(data);
            }

            var jobs = Column("SELECT JobXml FROM TableJobQueue WHERE JobName = @JobName AND JobStatus = @JobStatus", new[] { "JobName", "JobStatus" }, new[] { "MTD_ANALYTICS_SYNC", "NOT_STARTED" })
                .Select(XElement.Parse).Where(x => (string)x.Element("DeviceId") == AgentState.aoo.DeviceID).ToList();
            var events = JsonConvert.DeserializeObject<List<MTDAnalyticsModel>>((string)Assert.Single(jobs).Element("Events"));
            Assert.Equal(new[] { "101", "102" }, events.Select(x => x.threatid));
            Assert.Equal(new[] { "file:_C:\\a.exe", "Virus:DOS/EICAR_Test_File", "HIGH", "KNOWN", "QUARANTINED", "2026-12-01T10:00:00" },
                new[] { events[0].apppackagename, events[0].appname, events[0].appcategory, events[0].threatname, events[0].threatstatus, events[0].time });
            Assert.Equal(new[] { "MODERATE", "TROJAN", "REMOVED" }, new[] { events[1].appcategory, events[1].threatname, events[1].threatstatus });
            Assert.Equal(new[] { new DateTime(2026, 12, 2, 8, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") },
                Column("SELECT LastSyncTime FROM TableDataSyncInfo WHERE CustomerId = @CustomerId AND DeviceId = @DeviceId", new[] { "CustomerId", "DeviceId" }, new[] { AgentState.aoo.CustomerID, AgentState.aoo.DeviceID }));
        }
    }
}
