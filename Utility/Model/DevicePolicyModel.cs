/*
 * Groups the compliance, notification and Defender policy objects; each stays null until assigned.
 */
namespace Utility.Model
{
    public class DevicePolicyModel
    {
        public CompliancePolicyModel CompliancePolicy { get; set; }
        public NotificationPolicyModel NotificationPolicy { get; set; }
        public DefenderPolicyModel DefenderPolicy { get; set; }
    }
}
