using System.Globalization;

/// <summary>
/// The hidden string table of this part. Its texts are not carried here: each id stands for
/// itself.
/// </summary>
internal static class StringTable
{
    /// <summary>
    /// Returns a placeholder made from the id, its invariant text.
    /// </summary>
    internal static string gf(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
