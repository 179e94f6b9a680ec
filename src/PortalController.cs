namespace TalriDor;

internal static class PortalController
{
    /// <summary>
    /// Set while the picker is open and takes input.
    /// </summary>
    internal static bool CapturesInput { get; set; }
}
