/*
 * Bundles what is needed to send one SOAP call: the endpoint URL, the SOAP action and the request
 * XML. The model does no validation, so each value is exactly what the caller assigned, including
 * null.
 */
namespace Utility.Model
{
    public class SoapRequestModel
    {
        private string soapUrl;
        private string soapAction;
        private string soapXml;

        public string SoapUrl
        {
             get
            {
                return soapUrl;
            }
            set
            {
                soapUrl = value;
            }
        }

        public string SoapAction
        {
             get
            {
                return soapAction;
            }
            set
            {
                soapAction = value;
            }
        }

        public string SoapXml
        {
             get
            {
                return soapXml;
            }
            set
            {
                soapXml = value;
            }
        }
    }
}
