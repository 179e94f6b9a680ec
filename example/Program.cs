// Plays the host for one frame, its input taken from the arguments.
using TalriDor;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;

new GameObject().AddComponent<Plugin>();
ZInput.Active = [.. args];
PortalController.CapturesInput = !args.Contains("closed");
var bar = new GameObject().AddComponent<HotkeyBar>();
bar.Update();
var entry = new GameObject();
entry.AddComponent<PortalEntryHover>();
var move = new ExtendedAxisEventData { device = new Gamepad() };
entry.AddComponent<Selectable>().OnMove(move);
Console.WriteLine($"hotbar used {bar.used}, move {(move.used ? "taken" : "dropped")}");
