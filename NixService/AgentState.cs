using Utility.Model;

/// <summary>
/// The agent's identity. It starts empty; the caller sets it once the device is known.
/// </summary>
public static class AgentState
{
    public static OAuthModel aoo { get; set; } = new OAuthModel();
}
