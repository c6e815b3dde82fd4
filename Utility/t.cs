using System.Globalization;

namespace Utility
{
    /// <summary>
    /// The hidden string table of this library. Its texts are not carried here: each id stands for
    /// itself.
    /// </summary>
    internal static class t
    {
        /// <summary>
        /// Returns a placeholder made from the id, its invariant text.
        /// </summary>
        internal static string bp(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
