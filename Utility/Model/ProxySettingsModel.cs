/*
 * Maps a ProxySettings XML element to proxy on/off state, type, server and port. The flag is
 * written and read only through the string property ProxyEnabledString, and the bool property is
 * hidden from the serializer, so both sides share one backing field.
 */
using System.Xml.Serialization;

namespace Utility.Model
{
    [System.Serializable()]
    [XmlRoot("ProxySettings")]
    public class ProxySettingsModel
    {
        private bool proxyEnabled;
        private string proxyType;
        private string proxyServer;
        private string proxyPort;

        /// <summary>
        /// The getter yields "True" or "False". The setter lowercases the text and keeps the old
        /// flag when parsing fails. For example, "TRUE" sets true, while "yes" leaves the previous
        /// value in place.
        /// </summary>
        [XmlElement("ProxyEnabled")]
        public string ProxyEnabledString
        {
            get
            {
                return ProxyEnabled.ToString();
            }

            set
            {
                bool enabled = false;
                if (bool.TryParse(value.ToLower(), out enabled))
                {
                    ProxyEnabled = enabled;
                }
            }
        }

        /// <summary>
        /// This property is excluded from XML so the flag is not written twice; serialization goes
        /// through ProxyEnabledString instead.
        /// </summary>
        [XmlIgnore]
        public bool ProxyEnabled
        {
             get
            {
                return proxyEnabled;
            }
            set
            {
                proxyEnabled = value;
            }
        }

        public string ProxyType
        {
             get
            {
                return proxyType;
            }
            set
            {
                proxyType = value;
            }
        }

        public string ProxyServer
        {
             get
            {
                return proxyServer;
            }
            set
            {
                proxyServer = value;
            }
        }

        public string ProxyPort
        {
             get
            {
                return proxyPort;
            }
            set
            {
                proxyPort = value;
            }
        }
    }
}
