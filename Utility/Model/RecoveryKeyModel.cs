/*
 * Describes one drive's encryption recovery data: its drive letter, its protection status as text,
 * and the key protectors on the volume. The XmlType attribute names the serialized type
 * RecoveryKey, and each protector entry is a VolumeKeyProtectorModel.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Utility.Model
{
    [System.Serializable()]
    [XmlType("RecoveryKey")]
    public class RecoveryKeyModel
    {
        private string driveLetter;
        /// <summary>
        /// No list is created here, so this stays null until it is assigned. Readers must handle
        /// null as well as an empty list.
        /// </summary>
        private List<VolumeKeyProtectorModel> volumeKeyProtectors;
        private string protectionStatus;

        public string DriveLetter
        {
             get
            {
                return driveLetter;
            }
            set
            {
                driveLetter = value;
            }
        }

        public List<VolumeKeyProtectorModel> VolumeKeyProtectors
        {
             get
            {
                return volumeKeyProtectors;
            }
            set
            {
                volumeKeyProtectors = value;
            }
        }

        public string ProtectionStatus
        {
             get
            {
                return protectionStatus;
            }
            set
            {
                protectionStatus = value;
            }
        }
    }
}
