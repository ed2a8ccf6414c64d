/*
 * Stops sound cannons by putting a Harmony prefix on SoundCannon.Update. The prefix skips each
 * frame's update while Enabled is on, and can also deactivate the cannon. Awake binds both
 * settings before patching, because the prefix reads those static entries on every call.
 */
using System;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace NoMoreSoundCannons
{
    // No More Sound Cannons.
    // How it works: the Sound Cannon hazard's `Update` method runs every frame
    // while one exists. A prefix on that method runs before it. If `Enabled` is
    // set, `Update` is skipped, so the cannon never charges or fires. By default
    // the cannon's GameObject is also deactivated, so it disappears from the
    // world. With the `RemoveCannons` option off the cannon stays where it is,
    // but never charges or fires.
    [BepInPlugin("nomoresoundcannons", "No More Sound Cannons", Version)]
    public class Plugin : BaseUnityPlugin
    {
        public const string Version = "1.0.0";
        internal static ManualLogSource Log;
        internal static ConfigEntry<bool> Enabled;
        internal static ConfigEntry<bool> RemoveThem;

        void Awake()
        {
            Log = Logger;
            Enabled = Config.Bind("General", "Enabled", true,
                "Stop sound cannons from firing at you.");
            RemoveThem = Config.Bind("General", "RemoveCannons", true,
                "true: sound cannons disappear from the world. "
                + "false: they stay where they are but never charge or fire.");

            // Counts successful patches for the startup log, so it reads 0/1 or 1/1.
            var hooked = 0;
            try
            {
                var update = AccessTools.Method(typeof(SoundCannon), "Update");
                // AccessTools.Method returns null instead of throwing when no such method exists.
                if (update == null)
                {
                    Log.LogWarning("Couldn't find SoundCannon.Update, the mod can't work on this game version.");
                }
                else
                {
                    new Harmony("nomoresoundcannons").Patch(update,
                        prefix: new HarmonyMethod(typeof(Plugin), nameof(UpdatePrefix)));
                    hooked = 1;
                }
            }
            catch (Exception e)
            {
                // Catching here keeps the plugin loaded when patching throws, and hooked stays 0.
                Log.LogWarning("Couldn't patch SoundCannon.Update: " + e.Message);
            }
            // The mode shown is the RemoveCannons value at startup only.
            Log.LogInfo("No More Sound Cannons " + Version + " loaded ("
                + hooked + "/1 hooks). Mode: "
                + (RemoveThem.Value ? "remove" : "harmless")
                + ". Game version " + Application.version + ".");
        }

        // Runs before every SoundCannon.Update. Returning false skips it whole.
        static bool UpdatePrefix(SoundCannon __instance)
        {
            // Returning true lets the original Update run unchanged.
            if (!Enabled.Value) return true;
            // Unity stops calling Update on inactive objects, so this cannon is never updated
            // again, even if RemoveCannons is later turned off.
            if (RemoveThem.Value) __instance.gameObject.SetActive(false);
            return false;
        }
    }
}
