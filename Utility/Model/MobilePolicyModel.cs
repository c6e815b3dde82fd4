/*
 * Holds a mobile data-usage policy as strings and flags that serialize to XML under the root
 * "MobilePolicy", plus computed read-only properties that parse those strings on every read. The
 * raw text is stored as given; only the typed getters interpret it, so bad input surfaces as
 * sentinel values rather than errors. The cycle code decides how DataUsageCycleDay is read: as a
 * day number for codes 0 and 1, or as a yyyy-MM-dd date for code 3. Warning and threshold limits
 * become byte counts through UtilityClass.ConvertToBytes, chosen by their limit type.
 */
using System;
using System.Xml.Serialization;

namespace Utility.Model
{
    [Serializable]
    [XmlRoot("MobilePolicy")]
    public class MobilePolicyModel
    {
        /// <summary>
        /// XmlSerializer builds instances through this parameterless constructor, so a document
        /// that omits EnableDataUsage leaves it true.
        /// </summary>
        public MobilePolicyModel()
        {
            EnableDataUsage = true;
        }

        public bool EnableDataUsage { get; set; }
        /// <summary>
        /// Stored as text and read as a code through DataUsageCycleProp, which also decides how
        /// DataUsageCycleDay is interpreted.
        /// </summary>
        public string DataUsageCycle { get; set; }
        /// <summary>
        /// Holds either a day number or a yyyy-MM-dd date, depending on the cycle code.
        /// </summary>
        public string DataUsageCycleDay { get; set; }
        public string CustomNoOfDays { get; set; }
        public bool Warning { get; set; }
        public string WarningLimit { get; set; }
        public string WarningLimitType { get; set; }
        public bool Threshold { get; set; }
        public string ThresholdLimit { get; set; }
        public string ThresholdLimitType { get; set; }
        public bool AlertToMDM { get; set; }
        public bool AlertToDevice { get; set; }
        public bool AlertToEmail { get; set; }
        public string EmailAddress { get; set; }
        public string WarningEmailAddress { get; set; }
        public bool WarningAlertToEmail { get; set; }
        public bool WarningAlertToDevice { get; set; }
        public bool WarningBlockDataUsage { get; set; }
        public bool ThresholdBlockDataUsage { get; set; }
        public bool WarningAlertToMDM { get; set; }
        public bool WarningBlockDataProfile { get; set; }
        public bool BlockDataProfile { get; set; }
        public bool ApplyJobWarning { get; set; }
        public bool ApplyJobThreshold { get; set; }
        public string ApplyJobIdWarning { get; set; }
        public string ApplyJobIdThreshold { get; set; }

        /// <summary>
        /// The computed getters are excluded from XML so only the raw text fields round-trip.
        /// </summary>
        [XmlIgnore]
        public int DataUsageCycleProp
        {
            get
            {
                // Blank text gives -1, but non-numeric text gives 0, because TryParse writes 0 to
                // its out value on failure: "" gives -1, "abc" gives 0, "2" gives 2.
                var dataUsageCycle = -1;
                if (!string.IsNullOrWhiteSpace(DataUsageCycle))
                {
                    int.TryParse(DataUsageCycle, out dataUsageCycle);
                }
                return dataUsageCycle;
            }
        }
        [XmlIgnore]
        public int CustomNoOfDaysProp
        {
            get
            {
                var customNoOfDays = -1;
                if (!string.IsNullOrWhiteSpace(CustomNoOfDays))
                {
                    int.TryParse(CustomNoOfDays, out customNoOfDays);
                }
                return customNoOfDays;
            }
        }
        [XmlIgnore]
        public int WarningLimitTypeProp
        {
            get
            {
                var warningLimitType = -1;
                if (!string.IsNullOrWhiteSpace(WarningLimitType))
                {
                    int.TryParse(WarningLimitType, out warningLimitType);
                }
                return warningLimitType;
            }
        }
        [XmlIgnore]
        public int ThresholdLimitTypeProp
        {
            get
            {
                var thresholdLimitType = -1;
                if (!string.IsNullOrWhiteSpace(ThresholdLimitType))
                {
                    int.TryParse(ThresholdLimitType, out thresholdLimitType);
                }

                return thresholdLimitType;
            }
        }
        [XmlIgnore]
        public int DataUsageCycleDayProp
        {
            get
            {
                // The default is 0 rather than -1, so a cycle code other than 0 or 1 (including 3)
                // also yields 0: cycle "1" with day "15" gives 15.
                var dataUsageCycleDay = 0;
                if (DataUsageCycleProp == 0 || DataUsageCycleProp == 1)
                {
                    if (!string.IsNullOrWhiteSpace(DataUsageCycleDay))
                    {
                        int.TryParse(DataUsageCycleDay, out dataUsageCycleDay);
                    }
                }
                return dataUsageCycleDay;
            }
        }
        [XmlIgnore]
        public DateTime DataUsageCycleDayCustom
        {
            get
            {
                // Stays DateTime.MinValue unless the cycle code is 3 and the text matches
                // yyyy-MM-dd exactly, since a failed TryParseExact also writes MinValue.
                var dataUsageCycleDayCustom = DateTime.MinValue;
                if (DataUsageCycleProp == 3)
                {
                    if (!string.IsNullOrWhiteSpace(DataUsageCycleDay))
                    {
                        DateTime.TryParseExact(DataUsageCycleDay, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dataUsageCycleDayCustom);
                    }
                }
                return dataUsageCycleDayCustom;
            }
        }
        [XmlIgnore]
        public long WarningLimitProp
        {
            get
            {
                // The limit text is parsed with the invariant culture, so the decimal separator
                // is a dot whatever the machine's settings. Unparsable text becomes 0 before conversion.
                var warningLimit = 0d;
                if (!string.IsNullOrWhiteSpace(WarningLimit))
                {
                    double.TryParse(WarningLimit, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out warningLimit);
                    // Only types 2 (MB) and 3 (GB) convert; any other type, including -1 for a
                    // blank type, falls through to 0. AllowThousands lets "1,024" parse as 1024
                    // before conversion.
                    if (WarningLimitTypeProp == 2)
                    {
                        return UtilityClass.ConvertToBytes(warningLimit, Enums.DataUnit.MB);
                    }
                    else if (WarningLimitTypeProp == 3)
                    {
                        return UtilityClass.ConvertToBytes(warningLimit, Enums.DataUnit.GB);
                    }
                }
                // A blank limit returns 0 bytes even when a limit type is set.
                return 0;
            }
        }
        [XmlIgnore]
        public long ThresholdLimitProp
        {
            get
            {
                // Same conversion as WarningLimitProp: invariant-culture parse, with 2 as MB, 3 as
                // GB and 0 bytes for any other type.
                var thresholdLimit = 0d;
                if (!string.IsNullOrWhiteSpace(ThresholdLimit))
                {
                    double.TryParse(ThresholdLimit, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out thresholdLimit);
                    // A blank ThresholdLimitType reads as -1 here, so the limit converts to 0
                    // bytes.
                    if (ThresholdLimitTypeProp == 2)
                    {
                        return UtilityClass.ConvertToBytes(thresholdLimit, Enums.DataUnit.MB);
                    }
                    else if (ThresholdLimitTypeProp == 3)
                    {
                        return UtilityClass.ConvertToBytes(thresholdLimit, Enums.DataUnit.GB);
                    }
                }
                return 0;
            }
        }
    }
}
