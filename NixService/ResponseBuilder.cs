using System.Xml.Linq;

/// <summary>
/// Builds the XML that a threat report job carries.
/// </summary>
internal static class ResponseBuilder
{
    /// <summary>
    /// Returns the report holding the device, the events, the job data and the scan duration, or
    /// an empty string when there are no events to send.
    /// </summary>
    internal static string arz(string deviceId, string eventsJson, string jobData, string duration)
    {
        if (string.IsNullOrWhiteSpace(eventsJson))
        {
            return string.Empty;
        }

        return new XElement("MTDAnalytics",
            new XElement("DeviceId", deviceId),
            new XElement("Events", eventsJson),
            new XElement("JobData", jobData),
            new XElement("Duration", duration)).ToString();
    }
}
