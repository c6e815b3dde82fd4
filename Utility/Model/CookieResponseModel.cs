/*
 * Carries an expiration string and an encrypted data string through plain accessors, with no
 * parsing, validation or decryption here.
 */
namespace Utility.Model
{
    public class CookieResponseModel
    {
        /// <summary>
        /// Both fields start empty, so an unset instance reads back empty strings rather than null,
        /// though the setters accept null.
        /// </summary>
        private string mExpiration = string.Empty;
        private string mEncryptedData = string.Empty;

        public string Expiration
        {
            get
            {
                return mExpiration;
            }

            set
            {
                mExpiration = value;
            }
        }


        public string EncryptedData
        {
            get
            {
                return mEncryptedData;
            }

            set
            {
                mEncryptedData = value;
            }
        }
    }
}
