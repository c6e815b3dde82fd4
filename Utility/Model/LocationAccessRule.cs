/*
 * Holds a single integer setting, AlwaysOnOff, with no validation.
 */
namespace Utility.Model
{
    public class LocationAccessRule
    {
        public int AlwaysOnOff
        {
            get;
            set;
        }
    }
}
