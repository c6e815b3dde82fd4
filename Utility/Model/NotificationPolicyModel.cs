/*
 * Plain settings holder for a notification policy: a master disable flag plus battery-level,
 * plug-state, connection-time and online-notification triggers, with no logic of its own.
 */
namespace Utility.Model
{
    public class NotificationPolicyModel
    {
        public bool DisableNotificationPolicy { get; set; }
        public bool EnableBattery { get; set; }
        /// <summary>
        /// No range check is applied to this value or to ConnectionTime.
        /// </summary>
        public int BatteryPercentage { get; set; }
        public bool BatteryStatusPlugged { get; set; }
        public bool BatteryStatusUnplugged { get; set; }
        public bool EnableConnection { get; set; }
        public int ConnectionTime { get; set; }
        public bool EnableOnlineNotification { get; set; }
    }
}
