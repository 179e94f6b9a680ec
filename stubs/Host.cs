// Stand-in for Unity's UI and Input System, BepInEx and the game: the members this mod calls.
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    public class AxisEventData
    {
        public bool used;
    }
}

namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        /// <summary>
        /// Unlike Unity, this stub never navigates to another selectable; it only marks the event
        /// used.
        /// </summary>
        public virtual void OnMove(AxisEventData eventData) => eventData.used = true;
    }
}

namespace UnityEngine.InputSystem
{
    public class InputDevice;

    public class Gamepad : InputDevice;
}

namespace UnityEngine.InputSystem.UI
{
    public class InputSystemUIInputModule;

    public class ExtendedAxisEventData : AxisEventData
    {
        public InputDevice device { get; set; }
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// This stub drops the arguments, which BepInEx keeps as GUID, Name and Version.
        /// </summary>
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour;
}

public static class ZInput
{
    // The active devices and the buttons down this frame.
    public static HashSet<string> Active = [];

    public static bool IsGamepadActive() => Active.Contains("gamepad");

    public static bool IsMouseActive() => Active.Contains("mouse");

    public static bool IsGamepadMouseActive() => Active.Contains("gamepadmouse");

    public static bool GetButtonDown(string name) => Active.Contains(name);
}

public class HotkeyBar : MonoBehaviour
{
    public int used;

    public void Update()
    {
        if (ZInput.GetButtonDown("JoyHotbarUse"))
            used++;
    }
}
