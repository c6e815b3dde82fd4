namespace Utility.Model
{
    /// <summary>
    /// CertificatePolicy Model class
    /// </summary>
    public class CertificateModel
    {
        /// <summary>
        /// Every string field starts null and every bool false, so callers see null for any value
        /// the policy did not supply.
        /// </summary>
        private string _name;
        private bool _scep;
        private string _data;
        private string _guid;
        private string _password;
        private string _credentialType;
        private bool _SCEPOverride;
        private string _addressCaServer;
        private string _templatename;
        private string _wildcard;
        private int _certificateRenewal;
        private string _certificateRenewalUnit;
        private string _SANWildcard;
        private string _OTPusername;
        private string _OTPpassword;
        private string _StoreLocation;
        private string _SerialNumber;

        /// <summary>
        /// gets or sets the Name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// gets or sets the scep
        /// </summary>
        public bool scep
        {
            get
            {
                // Kept separate from SCEPOverride; both flags can be true at once.
                return _scep;
            }

            set
            {
                _scep = value;
            }
        }

        /// <summary>
        /// gets or sets the Data
        /// </summary>
        public string Data
        {
            get
            {
                // Holds the certificate payload as text; its encoding is not checked here.
                return _data;
            }

            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// gets or sets the GUID
        /// </summary>
        public string GUID
        {
            get
            {
                return _guid;
            }

            set
            {
                _guid = value;
            }
        }

        /// <summary>
        /// gets or sets the Password
        /// </summary>
        public string Password
        {
            get
            {
                // Stored as given; this class does not hide or clear it.
                return _password;
            }

            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// gets or sets the CredentialType
        /// </summary>
        public string CredentialType
        {
            get
            {
                return _credentialType;
            }

            set
            {
                _credentialType = value;
            }
        }

        /// <summary>
        /// gets or sets the SCEPOverride
        /// </summary>
        public bool SCEPOverride
        {
            get
            {
                return _SCEPOverride;
            }

            set
            {
                _SCEPOverride = value;
            }
        }

        /// <summary>
        /// gets or sets the AddressCaServer
        /// </summary>
        public string AddressCaServer
        {
            get
            {
                return _addressCaServer;
            }

            set
            {
                _addressCaServer = value;
            }
        }

        /// <summary>
        /// gets or sets the TemplateName
        /// </summary>
        public string TemplateName
        {
            get
            {
                return _templatename;
            }

            set
            {
                _templatename = value;
            }
        }

        /// <summary>
        /// gets or sets the Wildcard
        /// </summary>
        public string Wildcard
        {
            get
            {
                return _wildcard;
            }

            set
            {
                _wildcard = value;
            }
        }

        /// <summary>
        /// gets or sets the CertificateRenewal
        /// </summary>
        public int CertificateRenewal
        {
            get
            {
                // Defaults to 0 and is only meaningful together with CertificateRenewalUnit, which
                // gives the unit.
                return _certificateRenewal;
            }

            set
            {
                _certificateRenewal = value;
            }
        }

        /// <summary>
        /// gets or sets the CertificateRenewalUnit
        /// </summary>
        public string CertificateRenewalUnit
        {
            get
            {
                // Free text with no fixed set of values, so the reader must match the spelling the
                // sender uses.
                return _certificateRenewalUnit;
            }

            set
            {
                _certificateRenewalUnit = value;
            }
        }

        /// <summary>
        /// gets or sets the SANWildcard
        /// </summary>
        public string SANWildcard
        {
            get
            {
                return _SANWildcard;
            }

            set
            {
                _SANWildcard = value;
            }
        }

        /// <summary>
        /// gets or sets the OTPusername
        /// </summary>
        public string OTPusername
        {
            get
            {
                return _OTPusername;
            }

            set
            {
                _OTPusername = value;
            }
        }

        /// <summary>
        /// gets or sets the OTPpassword
        /// </summary>
        public string OTPpassword
        {
            get
            {
                // Stored as given alongside OTPusername; nothing here requires both to be set
                // together.
                return _OTPpassword;
            }

            set
            {
                _OTPpassword = value;
            }
        }

        /// <summary>
        /// gets or sets the StoreLocation
        /// </summary>
        public string StoreLocation
        {
            get
            {
                // Free text; it is not turned into a store enum here.
                return _StoreLocation;
            }

            set
            {
                _StoreLocation = value;
            }
        }

        /// <summary>
        /// gets or sets the SerialNumber
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }

            set
            {
                _SerialNumber = value;
            }
        }
    }
}
