/// <summary>
/// Strongly typed access to the embedded string resources.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
public sealed class Messages {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Messages() {
    }
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    public static global::System.Resources.ResourceManager ResourceManager() {
        // Created lazily on first use. Without a lock, concurrent first calls may build two
        // instances, and the last one assigned is kept.
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NixService.YRPnfWhDvqLGkOIukwd", typeof(Messages).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    public static global::System.Globalization.CultureInfo Culture() {
        return resourceCulture;
    }
    
    public static void SetCulture(global::System.Globalization.CultureInfo culture) {
        resourceCulture = culture;
    }
    
    /// <summary>
    /// Returns the "Nonce" resource text for the current culture; this text is the body of the
    /// local status reply.
    /// </summary>
    public static string GetText() {
        return ResourceManager().GetString("Nonce", resourceCulture);
    }
}
