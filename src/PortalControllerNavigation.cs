/*
 * Keeps the controller from moving selection off portal entries and from using the bottom hotbar
 * while the portal picker captures input. A Harmony prefix on Selectable.OnMove cancels controller
 * moves on objects that carry PortalEntryHover. A transpiler on HotkeyBar.Update sends its button
 * reads through ReadHotbarButton.
 */
using System.Reflection;
using System.Reflection.Emit;
using HarmonyLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;

namespace TalriDor;

internal static class PortalControllerNavigation
{
    /// <summary>
    /// Read by reflection from a type that is not public; it is null if the lookup fails, and
    /// IsControllerMove checks for that.
    /// </summary>
    private static readonly PropertyInfo MoveDevice = AccessTools.Property(
        typeof(InputSystemUIInputModule).Assembly.GetType("UnityEngine.InputSystem.UI.ExtendedAxisEventData"),
        "device");

    internal static bool Active =>
        PortalController.CapturesInput && ZInput.IsGamepadActive() && !ZInput.IsMouseActive();

    internal static bool ReadHotbarButton(string name)
    {
        // Keep bottom hotbar out of the picker. The transpiler swaps
        // ZInput.GetButtonDown(name) for this shared read.
        if (Active && name is "JoyHotbarLeft" or "JoyHotbarRight" or "JoyHotbarUse")
            return false;

        return ZInput.GetButtonDown(name);
    }

    internal static bool IsControllerMove(AxisEventData eventData)
    {
        if (eventData is { } && MoveDevice != null && MoveDevice.DeclaringType.IsInstanceOfType(eventData))
        {
            var device = MoveDevice.GetValue(eventData) as InputDevice;

            // When no device is recorded, the method falls back to the global Active check.
            if (device is not null)
                return device is Gamepad && !ZInput.IsGamepadMouseActive();
        }

        return Active;
    }
}

[HarmonyPatch(typeof(Selectable), nameof(Selectable.OnMove))]
internal static class PortalControllerMovePatch
{
    /// <summary>
    /// Returning false makes Harmony skip this patch, so batch-mode runs leave OnMove untouched.
    /// </summary>
    private static bool Prepare() => !Application.isBatchMode;

    private static bool Prefix(Selectable __instance, AxisEventData eventData)
    {
        // Returning false skips the original OnMove, which happens only when all three conditions
        // are met.
        return !PortalController.CapturesInput ||
            !__instance.GetComponent<PortalEntryHover>() ||
            !PortalControllerNavigation.IsControllerMove(eventData);
    }
}

[HarmonyPatch(typeof(HotkeyBar), nameof(HotkeyBar.Update))]
internal static class PortalControllerHotbarPatch
{
    private static bool Prepare() => !Application.isBatchMode;

    private static System.Collections.Generic.IEnumerable<CodeInstruction> Transpiler(
        System.Collections.Generic.IEnumerable<CodeInstruction> instructions)
    {
        MethodInfo original = AccessTools.Method(typeof(ZInput), nameof(ZInput.GetButtonDown));
        MethodInfo replacement = AccessTools.Method(typeof(PortalControllerNavigation), nameof(PortalControllerNavigation.ReadHotbarButton));

        foreach (CodeInstruction instruction in instructions)
        {
            if (instruction.Calls(original))
            {
                // Forced to a plain Call because the replacement is a static method.
                instruction.opcode = OpCodes.Call;
                instruction.operand = replacement;
            }

            yield return instruction;
        }
    }
}
