using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Utility;
using Utility.Enums;
using Utility.Model;
using Xunit;
using static NixService.Tests.TestSupport;
using static SQLiteUtility.DBUtility;

namespace NixService.Tests
{
    public class CertificateManagerTests : IDisposable
    {
        private readonly string machinePfx = Pfx("machine");
        private readonly string userPfx = Pfx("user");

        public void Dispose()
        {
            foreach (var pfx in new[] { machinePfx, userPfx })
            {
                UtilityClass.DeleteCertificate(Serial(pfx), StoreLocation.LocalMachine);
                UtilityClass.DeleteCertificate(Serial(pfx), StoreLocation.CurrentUser);
                ExecuteQueryForUpdate("DELETE FROM TableCertData WHERE CertDataSerial = @CertDataSerial", new[] { "CertDataSerial" }, new[] { Serial(pfx) });
            }
        }

        private static void Install(string pfx, string password, string location, string guid)
        {
            CertificateManager.InstallCertificate(new CertificateModel { Data = pfx, Password = password, StoreLocation = location, GUID = guid, scep = true });
        }

        private static string[] Recorded(string guid)
        {
            return Column("SELECT CertDataSerial || '/' || CertDataStoreLocation || '/' || scep FROM TableCertData WHERE GUID = @GUID", new[] { "GUID" }, new[] { guid }).ToArray();
        }

        [Fact]
        public void InstallPutsMachineCertificateInStoreAndUserCertificateThroughHelper()
        {
            string machineGuid = Guid.NewGuid().ToString();
            string userGuid = Guid.NewGuid().ToString();

            Install(machinePfx, "test", "LocalMachine", machineGuid);
            Install(userPfx, "test", "CurrentUser", userGuid);

            Assert.True(InStore(Serial(machinePfx), StoreLocation.LocalMachine));
            Assert.Equal(new[] { Serial(machinePfx) + "/LocalMachine/True" }, Recorded(machineGuid));
            Assert.True(InStore(Serial(userPfx), StoreLocation.CurrentUser));
            Assert.False(InStore(Serial(userPfx), StoreLocation.LocalMachine));
            Assert.Equal(new[] { Serial(userPfx) + "/CurrentUser/True" }, Recorded(userGuid));
        }

        [Fact]
        public void WrongPasswordOrBadBase64InstallsNothingAndIsLogged()
        {
            string guid = Guid.NewGuid().ToString();
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt");
            long logLength = File.Exists(log) ? new FileInfo(log).Length : 0;

            Install(machinePfx, "wrong", "LocalMachine", guid);
            Install("not base64!", "test", "LocalMachine", guid);

            Assert.False(InStore(Serial(machinePfx), StoreLocation.LocalMachine));
            Assert.Empty(Recorded(guid));
            Assert.True(System.Threading.SpinWait.SpinUntil(() =>
            {
                string text = File.Exists(log) ? LoggerTests.ReadShared(log).Substring((int)logLength) : string.Empty;
                return text.Contains("CryptographicException") && text.Contains("FormatException");
            }, 5000));
        }

        [Theory]
        [InlineData(CertificateType.WIFI, "TableWifiProfileInfo", "WIFICertSerial", "WIFIClientCertStoreLocation")]
        [InlineData(CertificateType.EXCHANGE, "TableExchangeProfile", "EAS_CertSerial", "EASClientCertStoreLocation")]
        [InlineData(CertificateType.VPN, "TableVpnProfileData", "VPNCertSerial", "VpnClientCertStoreLocation")]
        public void ProcessRemovesProfileCertificatesFromTheirStores(CertificateType type, string table, string serialColumn, string locationColumn)
        {
            string customer = Guid.NewGuid().ToString();
            string guid = Guid.NewGuid().ToString();
            Install(machinePfx, "test", "LocalMachine", guid);
            Install(userPfx, "test", "CurrentUser", guid);
            string insert = $"INSERT INTO {table} (CustomerId, DeviceId, {serialColumn}, {locationColumn}, IsConfigError, IsDeleted) VALUES (@CustomerId, @DeviceId, @Serial, @Location, 0, 0)";
            ExecuteQueryForUpdate(insert, new[] { "CustomerId", "DeviceId", "Serial", "Location" }, new[] { customer, "device", Serial(machinePfx), "LocalMachine" });
            ExecuteQueryForUpdate(insert, new[] { "CustomerId", "DeviceId", "Serial", "Location" }, new[] { customer, "device", Serial(userPfx), "CurrentUser" });
            var where = new[] { "CustomerId", "DeviceId" };

            CertificateManager.ProcessCertificates((CertificateType)99, where, new[] { customer, "device" });
            Assert.True(InStore(Serial(machinePfx), StoreLocation.LocalMachine));
            Assert.True(InStore(Serial(userPfx), StoreLocation.CurrentUser));

            CertificateManager.ProcessCertificates(type, where, new[] { customer, "device" });

            Assert.False(InStore(Serial(machinePfx), StoreLocation.LocalMachine));
            Assert.False(InStore(Serial(userPfx), StoreLocation.CurrentUser));
            Assert.Equal(new[] { Serial(userPfx) + "/CurrentUser/True" }, Recorded(guid));
        }
    }
}
