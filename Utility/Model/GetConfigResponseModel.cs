/*
 * Holds a plug-in ID and a service URL as strings.
 */
namespace Utility.Model
{
    public class GetConfigResponseModel
    {
        public string PlugInID { get; set; }
        public string ServiceUrl { get; set; }
    }
}
