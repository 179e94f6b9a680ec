/*
 * Applies this assembly's Harmony patches once the plugin's Awake runs.
 */
using BepInEx;
using HarmonyLib;

namespace TalriDor;

[BepInPlugin("talridor", "TalriDor", "1.0.0")]
internal class Plugin : BaseUnityPlugin
{
    private void Awake() => new Harmony("talridor").PatchAll();
}
