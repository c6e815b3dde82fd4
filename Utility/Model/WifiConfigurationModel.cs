/*
 * Describes one Wi-Fi network profile: SSID, user name, password, a WifiSecurityType, and flags
 * for auto-connect and hidden networks. It can be built field by field by the serializer through
 * the empty constructor, or all at once by the full constructor. Both paths store values
 * unchanged, with no checks tying the password or user name to the security type.
 */
using Utility.Enums;

namespace Utility.Model
{
    public class WifiConfigurationModel
    {
        private string ssid;
        private string userName;
        private WifiSecurityType securityType;
        private string password;
        /// <summary>
        /// With the empty constructor, this flag and hiddenNetwork stay false until the serializer
        /// or a caller sets them.
        /// </summary>
        private bool autoConnect;
        private bool hiddenNetwork;

        /// <summary>
        /// The XML serializer creates each WifiDetail entry through this constructor.
        /// </summary>
        public WifiConfigurationModel()
        {
        }

        /// <summary>
        /// Parameters come in the order ssid, userName, password, then securityType, autoConnect
        /// and hiddenNetwork. Because the first three are all strings, swapping the user name and
        /// password still compiles, so callers must match this order exactly.
        /// </summary>
        public WifiConfigurationModel(string ssid, string userName,string password, WifiSecurityType securityType, bool autoConnect, bool hiddenNetwork)
        {
            this.SSID = ssid;
            this.UserName = userName;
            this.Password = password;
            this.SecurityType = securityType;
            this.AutoConnect = autoConnect;
            this.HiddenNetwork = hiddenNetwork;
        }

        public string SSID
        {
             get
            {
                return ssid;
            }
            set
            {
                ssid = value;
            }
        }

        public string UserName
        {
             get
            {
                return userName;
            }
            set
            {
                userName = value;
            }
        }

        public WifiSecurityType SecurityType
        {
             get
            {
                return securityType;
            }
            set
            {
                securityType = value;
            }
        }

        public string Password
        {
             get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public bool AutoConnect
        {
             get
            {
                return autoConnect;
            }
            set
            {
                autoConnect = value;
            }
        }

        public bool HiddenNetwork
        {
             get
            {
                return hiddenNetwork;
            }
            set
            {
                hiddenNetwork = value;
            }
        }
    }
}
