/*
 * Wraps an array of TimeFenceRow entries; the array stays null until a caller assigns it.
 */
using System.Xml.Serialization;

namespace Utility.Model
{
    public class SelectFenceModel
    {
        private TimeFenceRow[] timeFenceRows;

        public TimeFenceRow[] TimeFenceRows
        {
             get
            {
                return timeFenceRows;
            }
            set
            {
                timeFenceRows = value;
            }
        }
    }
}
