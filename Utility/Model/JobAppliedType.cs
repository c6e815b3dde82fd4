namespace Utility.Model
{
    /// <summary>
    /// Which fence job has been applied; a new fence has none.
    /// </summary>
    public enum JobAppliedType
    {
        None
    }
}
