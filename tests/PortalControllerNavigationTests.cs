/*
 * Checks that while the portal picker captures input, hotbar presses and controller moves on
 * picker entries go unused. Each test sets the picker flag and the active input names, then drives
 * Update or OnMove.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;
using Xunit;

namespace TalriDor;

public class PortalControllerNavigationTests
{
    /// <summary>
    /// Adding the plugin runs its Awake, which applies the patches once before any test.
    /// </summary>
    static PortalControllerNavigationTests() => new GameObject().AddComponent<Plugin>();

    private static void Input(bool picker, params string[] active)
    {
        PortalController.CapturesInput = picker;
        ZInput.Active = [.. active];
    }

    private static bool Taken(Selectable selectable, InputDevice device)
    {
        var move = new ExtendedAxisEventData { device = device };
        selectable.OnMove(move);
        return move.used;
    }

    [Fact]
    public void HotbarButtonsDoNothingWhileActive()
    {
        var bar = new GameObject().AddComponent<HotkeyBar>();
        Input(true, "gamepad", "JoyHotbarUse");
        bar.Update();
        Input(false, "gamepad", "JoyHotbarUse");
        bar.Update();
        // Only the second Update, with the picker closed, counts.
        Assert.Equal(1, bar.used);
    }

    [Fact]
    public void ControllerMovesOnEntriesAreDropped()
    {
        var entry = new GameObject();
        entry.AddComponent<PortalEntryHover>();
        var selectable = entry.AddComponent<Selectable>();
        Input(true, "gamepad");
        Assert.False(Taken(selectable, new Gamepad()) || Taken(selectable, null));
        // A plain InputDevice, or a Selectable without PortalEntryHover, still has its move taken.
        Assert.True(Taken(selectable, new InputDevice()) && Taken(new GameObject().AddComponent<Selectable>(), new Gamepad()));
        Input(true, "gamepad", "mouse", "gamepadmouse");
        // With "mouse" and "gamepadmouse" also active, entries take both moves again.
        Assert.True(Taken(selectable, new Gamepad()) && Taken(selectable, null));
        Input(false, "gamepad");
        Assert.True(Taken(selectable, new Gamepad()));
    }
}
