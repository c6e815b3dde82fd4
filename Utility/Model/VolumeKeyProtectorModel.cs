/*
 * Holds one volume key protector's id and its numerical password as strings. The XmlType attribute
 * names the serialized type VolumeKeyProtector, and RecoveryKeyModel keeps a list of these per
 * drive.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace Utility.Model
{
    [System.Serializable()]
    [XmlType("VolumeKeyProtector")]
    public class VolumeKeyProtectorModel
    {
        private string protectorId;
        private string numericalPassword;

        public string ProtectorID
        {
             get
            {
                return protectorId;
            }
            set
            {
                protectorId = value;
            }
        }

        public string NumericalPassword
        {
             get
            {
                return numericalPassword;
            }
            set
            {
                numericalPassword = value;
            }
        }
    }
}
