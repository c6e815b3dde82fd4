/*
 * Defines a time-based fence. It nests in this order: TimeFenceModel extends BaseFenceModel and
 * holds a SelectFenceModel, whose array contains TimeFenceRow entries. Each row gives a time zone
 * kind as an integer, start and end times as strings, and a list of day names. None of these
 * collections or references is created by default, so any level can be null.
 */
using System.Xml.Serialization;

namespace Utility.Model
{
    public class TimeFenceModel : BaseFenceModel
    {
        private SelectFenceModel selectFences;

        public SelectFenceModel SelectFence
        {
             get
            {
                return selectFences;
            }
            set
            {
                selectFences = value;
            }
        }
    }

    /// <summary>
    /// One time window in a fence. The start and end values are kept as raw strings with no parsing
    /// or ordering check, so nothing here guarantees that the start comes before the end.
    /// </summary>
    public class TimeFenceRow
    {
        private int timeZoneType;
        private string startTime;
        private string endTime;
        /// <summary>
        /// Starts as null. An empty list and an unassigned one are different states for callers.
        /// </summary>
        private System.Collections.Generic.List<string> days;

        public int TimeZoneType
        {
             get
            {
                return timeZoneType;
            }
            set
            {
                timeZoneType = value;
            }
        }

        public string StartTime
        {
             get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }

        public string EndTime
        {
             get
            {
                return endTime;
            }
            set
            {
                endTime = value;
            }
        }

        public System.Collections.Generic.List<string> Days
        {
             get
            {
                return days;
            }
            set
            {
                days = value;
            }
        }
    }
}
