/*
 * Holds one threat or app analytics record as lowercase string properties, each backed by a
 * private field with no logic in its getter or setter. Only the name has a starting value; every
 * other property stays null until set. Times are kept as raw strings, so no date parsing or format
 * check happens here.
 */
namespace Utility.Model
{
    public class MTDAnalyticsModel
    {
        /// <summary>
        /// A new record reports "snapshot" as its name until a caller assigns another value, null
        /// included.
        /// </summary>
        private string _name= "snapshot";
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _threatid;
        public string threatid
        {
            get { return _threatid; }
            set { _threatid = value; }
        }
        private string _apppackagename;
        public string apppackagename
        {
            get { return _apppackagename; }
            set { _apppackagename = value; }
        }
        private string _appname;
        public string appname
        {
            get { return _appname; }
            set { _appname = value; }
        }
        private string _threatstatus;
        public string threatstatus
        {
            get { return _threatstatus; }
            set { _threatstatus = value; }
        }

        private string _appcategory;
        public string appcategory
        {
            get { return _appcategory; }
            set { _appcategory = value; }
        }
        private string _threatname;
        public string threatname
        {
            get { return _threatname; }
            set { _threatname = value; }
        }
        /// <summary>
        /// Stored as given, with no conversion to a date type.
        /// </summary>
        private string _time;
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Kept as text like time, so comparing two changed times means parsing them first.
        /// </summary>
        private string _lastchangedtime;
        public string lastchangedtime
        {
            get { return _lastchangedtime; }
            set { _lastchangedtime = value; }
        }
    }
}
