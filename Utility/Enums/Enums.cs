namespace Utility.Enums
{
    /// <summary>
    /// Units a data limit is given in; the value is the power of 1024 that turns one unit into
    /// bytes, so the limit types 2 and 3 of a mobile policy read as MB and GB.
    /// </summary>
    public enum DataUnit
    {
        MB = 2,
        GB = 3
    }

    /// <summary>
    /// State of a device app.
    /// </summary>
    public enum DeviceAppStatus
    {
    }

    /// <summary>
    /// Kind of a network interface.
    /// </summary>
    public enum InterfaceType
    {
    }

    /// <summary>
    /// Security of a Wi-Fi network, named as the authentication of a WLAN profile.
    /// </summary>
    public enum WifiSecurityType
    {
        OPEN,
        SHARED,
        WPA,
        WPAPSK,
        WPA2,
        WPA2PSK
    }

    /// <summary>
    /// A permission that can be granted to a named item.
    /// </summary>
    public enum RSPermission
    {
    }

    /// <summary>
    /// The profile kind whose certificates are processed.
    /// </summary>
    public enum CertificateType
    {
        WIFI,
        EXCHANGE,
        VPN
    }

    /// <summary>
    /// Where a queued job stands.
    /// </summary>
    public enum JobStatus
    {
        SCHEDULED,
        NOT_STARTED
    }

    /// <summary>
    /// How a job is run.
    /// </summary>
    public enum JobType
    {
        SCHEDULED
    }

    /// <summary>
    /// What a queued job does.
    /// </summary>
    public enum JobName
    {
        MTD_ANALYTICS_SYNC,
        STATUS_UPDATE
    }

    /// <summary>
    /// ThreatStatusID of a Defender detection, as WMI gives it.
    /// </summary>
    public enum ThreatStatus
    {
        UNKNOWN = 0,
        DETECTED = 1,
        CLEANED = 2,
        QUARANTINED = 3,
        REMOVED = 4,
        ALLOWED = 5,
        BLOCKED = 6,
        CLEAN_FAILED = 102,
        QUARANTINE_FAILED = 103,
        REMOVE_FAILED = 104,
        ALLOW_FAILED = 105,
        ABANDONED = 106,
        BLOCK_FAILED = 107
    }

    /// <summary>
    /// CategoryID of a Defender threat, as WMI gives it.
    /// </summary>
    public enum ThreatCategoryType
    {
        INVALID = 0,
        ADWARE = 1,
        SPYWARE = 2,
        PASSWORDSTEALER = 3,
        TROJANDOWNLOADER = 4,
        WORM = 5,
        BACKDOOR = 6,
        REMOTEACCESSTROJAN = 7,
        TROJAN = 8,
        EMAILFLOODER = 9,
        KEYLOGGER = 10,
        DIALER = 11,
        MONITORINGSOFTWARE = 12,
        BROWSERMODIFIER = 13,
        COOKIE = 14,
        BROWSERPLUGIN = 15,
        AOLEXPLOIT = 16,
        NUKER = 17,
        SECURITYDISABLER = 18,
        JOKEPROGRAM = 19,
        HOSTILEACTIVEXCONTROL = 20,
        SOFTWAREBUNDLER = 21,
        STEALTHNOTIFIER = 22,
        SETTINGSMODIFIER = 23,
        TOOLBAR = 24,
        REMOTECONTROLSOFTWARE = 25,
        TROJANFTP = 26,
        POTENTIALUNWANTEDSOFTWARE = 27,
        ICQEXPLOIT = 28,
        TROJANTELNET = 29,
        FILESHARINGPROGRAM = 30,
        MALWARE_CREATION_TOOL = 31,
        REMOTE_CONTROL_SOFTWARE = 32,
        TOOL = 33,
        TROJAN_DENIALOFSERVICE = 34,
        TROJAN_DROPPER = 36,
        TROJAN_MASSMAILER = 37,
        TROJAN_MONITORINGSOFTWARE = 38,
        TROJAN_PROXYSERVER = 39,
        VIRUS = 40,
        KNOWN = 42,
        UNKNOWN = 43,
        SPP = 44,
        BEHAVIOR = 45,
        VULNERABILITY = 46,
        POLICY = 47
    }

    /// <summary>
    /// SeverityID of a Defender threat, as WMI gives it.
    /// </summary>
    public enum SeverityType
    {
        UNKNOWN = 0,
        LOW = 1,
        MODERATE = 2,
        HIGH = 4,
        SEVERE = 5
    }
}
