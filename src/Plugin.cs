using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using BepInEx.Unity.IL2CPP;
using HarmonyLib;
using UnityEngine;

namespace DetectiveSquint
{
	[BepInPlugin("DetectiveSquint", "Detective Squint", "1.0.0")]
	public class Plugin : BasePlugin
	{
		internal static ManualLogSource Logger;
		internal static ConfigEntry<KeyCode> SquintKey;
		internal static ConfigEntry<bool> Toggle;
		internal static ConfigEntry<float> Zoom;
		internal static ConfigEntry<float> Speed;

		public override void Load()
		{
			Logger = Log;
			// Bound under section Squint, with these defaults used when no saved value exists.
			SquintKey = Config.Bind("Squint", "SquintKey", KeyCode.Z);
			Toggle = Config.Bind("Squint", "Toggle", false);
			Zoom = Config.Bind("Squint", "Zoom", 2f);
			Speed = Config.Bind("Squint", "Speed", 10f);
			// Patching runs last, once every entry above is bound.
			new Harmony("DetectiveSquint").PatchAll();
		}
	}
}
