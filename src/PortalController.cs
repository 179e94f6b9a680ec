namespace TalriDor;

internal static class PortalController
{
    // Set by the portal picker while it is open and takes the player's input.
    internal static bool CapturesInput { get; set; }
}
