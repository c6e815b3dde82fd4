using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Utility.Model;
using Xunit;

namespace NixService.Tests
{
    public class UtilityTests
    {
        private static T Read<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        [Fact]
        public void DataUsagePolicyGivesLimitsInBytesAndCycleValues()
        {
            var policy = Read<DataUsagePolicyModel>(
                "<DataUsagePolicy><IsDefault>false</IsDefault><MobilePolicy>" +
                "<DataUsageCycle>1</DataUsageCycle><DataUsageCycleDay>15</DataUsageCycleDay>" +
                "<WarningLimit>1.5</WarningLimit><WarningLimitType>2</WarningLimitType>" +
                "<ThresholdLimit>2</ThresholdLimit><ThresholdLimitType>3</ThresholdLimitType>" +
                "</MobilePolicy></DataUsagePolicy>");

            Assert.False(policy.IsDefault);
            Assert.Equal(1572864L, policy.MobilePolicy.WarningLimitProp);
            Assert.Equal(2147483648L, policy.MobilePolicy.ThresholdLimitProp);
            Assert.Equal(1, policy.MobilePolicy.DataUsageCycleProp);
            Assert.Equal(15, policy.MobilePolicy.DataUsageCycleDayProp);
        }

        [Fact]
        public void DataUsageLimitsReadTheDotAsDecimalSeparatorOnACommaCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var mobile = new MobilePolicyModel { WarningLimit = "1.5", WarningLimitType = "2", ThresholdLimit = "0.5", ThresholdLimitType = "3" };
                Assert.Equal(1572864L, mobile.WarningLimitProp);
                Assert.Equal(536870912L, mobile.ThresholdLimitProp);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WifiDetailsReadEachWifiDetailEntry()
        {
            var wifi = Read<WifiModel>(
                "<WifiDetails><WifiDetail><SSID>Office</SSID><UserName>ann</UserName><SecurityType>WPA2PSK</SecurityType><AutoConnect>true</AutoConnect></WifiDetail>" +
                "<WifiDetail><SSID>Lab</SSID><HiddenNetwork>true</HiddenNetwork></WifiDetail></WifiDetails>");

            Assert.Equal(2, wifi.wifiSettingsModel.Count);
            Assert.Equal("ann", wifi.wifiSettingsModel[0].UserName);
            Assert.Equal(Utility.Enums.WifiSecurityType.WPA2PSK, wifi.wifiSettingsModel[0].SecurityType);
            Assert.True(wifi.wifiSettingsModel[0].AutoConnect);
            Assert.True(wifi.wifiSettingsModel[1].HiddenNetwork);
        }

        [Fact]
        public void DataUsagePolicyRulesForOtherTypesCustomCycleAndMissingElements()
        {
            var empty = Read<DataUsagePolicyModel>("<DataUsagePolicy />");
            Assert.True(empty.IsDefault);
            Assert.NotNull(empty.MobilePolicy);

            var mobile = new MobilePolicyModel { WarningLimit = "5", WarningLimitType = "1", DataUsageCycle = "3", DataUsageCycleDay = "2026-02-03" };
            Assert.Equal(0L, mobile.WarningLimitProp);
            Assert.Equal(0, mobile.DataUsageCycleDayProp);
            Assert.Equal(new System.DateTime(2026, 2, 3), mobile.DataUsageCycleDayCustom);
        }

        [Fact]
        public void ProxyEnabledTextSetsTheFlagAndBadTextKeepsIt()
        {
            var proxy = Read<ProxySettingsModel>("<ProxySettings><ProxyEnabled>TRUE</ProxyEnabled></ProxySettings>");
            Assert.True(proxy.ProxyEnabled);
            Assert.Equal("True", proxy.ProxyEnabledString);

            proxy.ProxyEnabledString = "yes";
            Assert.True(proxy.ProxyEnabled);
        }

        [Fact]
        public void DeviceAppsMatchInAHashSetByNameIdAndVersionOnly()
        {
            var apps = new HashSet<DeviceApp> { new DeviceApp { Name = "Mail", Id = "1", Version = "2.0" } };

            Assert.Contains(new DeviceApp { Name = "Mail", Id = "1", Version = "2.0", AppSize = 9 }, apps);
            Assert.DoesNotContain(new DeviceApp { Name = "Mail", Id = "1", Version = "2.1" }, apps);

            var blank = new DeviceApp { Name = "", Id = "1", Version = "2.0" };
            Assert.False(blank.Equals(blank));
        }

        [Fact]
        public void SelectingAPermissionRaisesIsSelected()
        {
            var model = new RSPermissionModel("Camera", default);
            string changed = null;
            model.PropertyChanged += (sender, e) => changed = e.PropertyName;

            model.IsSelected = true;

            Assert.Equal("IsSelected", changed);
        }
    }
}
