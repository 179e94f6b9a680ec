using UnityEngine;

namespace TalriDor;

// Marks a selectable as an entry of the portal picker.
internal class PortalEntryHover : MonoBehaviour;
