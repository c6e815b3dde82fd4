/*
 * Serves as the root of a WifiDetails XML document that holds a list of WifiConfigurationModel
 * entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Utility.Enums;

namespace Utility.Model
{
    [XmlRoot("WifiDetails")]
    public class WifiModel 
    {
        private List<WifiConfigurationModel> wifiSettings;

        /// <summary>
        /// Applying XmlElement to the list writes each entry as a WifiDetail element directly under
        /// the root, with no wrapping element around the list.
        /// </summary>
        [XmlElement("WifiDetail")]
        public List<WifiConfigurationModel> wifiSettingsModel
        {
             get
            {
                return wifiSettings;
            }
            set
            {
                wifiSettings = value;
            }
        }
    }
}
