namespace Utility.Model
{
    /// <summary>
    /// class to represent the antivirus expiry rule of a compliance policy
    /// </summary>
    public class AVExpiryRule
    {
    }
}
