/*
 * Registers the Harmony patches on load, then waits for the settings service and adds an On/Off
 * gameplay setting that sets the shared static Enabled flag. Three patches check that flag on
 * every call. While it is set, they fix unit size, turn off eye randomization and turn off random
 * limb sizes.
 */
using BepInEx;
using UnityEngine;
using HarmonyLib;
using Landfall.TABS;
using System.Collections;
using System.Linq;

namespace NoVariation
{
	[BepInPlugin(Main.modGUID, Main.modName, Main.modVersion)]
	public sealed class Main : BaseUnityPlugin
	{
		public readonly Harmony harmony = new Harmony(Main.modGUID);
		public const string modGUID = "me.example.noVariation";
		public const string modName = "NoVariation";
		public const string modVersion = "0.0.1";
		public static string modPrefix => "[" + Main.modName + "]";
		/// <summary>
		/// Starts as true, so the patches already apply before the setting is added or changed.
		/// </summary>
		public static bool Enabled { get; private set; } = true;

		private void Awake()
		{
			harmony.PatchAll();
			StartCoroutine(GenerateSettings());
		}

		private IEnumerator GenerateSettings()
		{
			Logger.LogInfo("Waiting for settings service...");
			GlobalSettingsHandler? service = null;
			// WaitUntil checks the lambda once per frame. The assignment keeps the looked-up
			// service, and the wait ends once that value tests true.
			yield return new WaitUntil(() => (service = ServiceLocator.GetService<GlobalSettingsHandler>()));

			var settings = service.GameplaySettings.ToList();

			var custom = new SettingsInstance
			{
				settingsType = SettingsInstance.SettingsType.Multiple,
				options = new[] { "On", "Off" },
				m_settingsKey = "Disable Unit Variation",
				toolTip = "Disables any variation (unit/limbs/eye size, eye count)."
			};

			// Index 0 is "On", so only that option turns on Enabled.
			custom.OnValueChanged += (int val) => Enabled = val == 0;

			settings.Add(custom);
			// Writes the extended array into the private field. ~Default turns on every binding
			// flag, so non-public instance fields can be found.
			service.GetType()
				.GetField("m_gameplaySettings", ~System.Reflection.BindingFlags.Default)
				.SetValue(service, settings.ToArray());

			Logger.LogInfo("Successfully injected custom settings!");
		}
	}

	[HarmonyPatch(typeof(UnitBlueprint), nameof(UnitBlueprint.forceNoRandomSize), MethodType.Getter)]
	internal class ForceNoRandomSizePatch
	{
		private static bool Prefix(ref bool __result) // Force no random size
		{
			// Returning true lets the original getter run. Returning false skips it and keeps the
			// forced result.
			if (!Main.Enabled) return true;
			__result = true;
			return false;
		}
	}

	[HarmonyPatch(typeof(EyeSpawner), "Awake")]
	internal class RandomEyesPatch
	{
		private static void Prefix(EyeSpawner __instance) // Disable randomized eye set size and count
		{
			if (!Main.Enabled) return;
			__instance.randomizeEyes = false;
			// A constant curve of value 0 over the range 0 to 1.
			__instance.eyeSetCurve = AnimationCurve.Constant(0, 1, 0);
		}
	}

	[HarmonyPatch(typeof(RigidbodyHolder), "Start")]
	internal class RigidbodyHolderPatch
	{
		private static void Prefix(RigidbodyHolder __instance) // Disable randomized limb size
		{
			if (!Main.Enabled) return;
			// Clears the private flag before the original Start runs.
			typeof(RigidbodyHolder).GetField("randomizeRigidbodySizes", ~System.Reflection.BindingFlags.Default)!.SetValue(__instance, false);
		}
	}
}
