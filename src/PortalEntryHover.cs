using UnityEngine;

namespace TalriDor;

/// <summary>
/// Marks a portal picker entry.
/// </summary>
internal class PortalEntryHover : MonoBehaviour;
