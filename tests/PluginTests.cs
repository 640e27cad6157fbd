/*
 * Checks the plugin against the stubs. The static constructor runs once for both tests: it seeds
 * the handler with one existing setting, starts the plugin, and runs a frame before and after
 * registering the handler. The tests then check the appended two-option setting and what each
 * option switches.
 */
using System.Reflection;
using Landfall.TABS;
using NoVariation;
using UnityEngine;
using Xunit;

public class PluginTests
{
	private static readonly GlobalSettingsHandler handler = new();
	private static readonly SettingsInstance existing = new();

	static PluginTests()
	{
		typeof(GlobalSettingsHandler).GetField("m_gameplaySettings", ~BindingFlags.Default)!.SetValue(handler, new[] { existing });
		new GameObject().AddComponent<Main>();
		MonoBehaviour.RunFrame();
		ServiceLocator.AddService(handler);
		MonoBehaviour.RunFrame();
	}

	[Fact]
	public void SettingIsAppendedOnceRegistered()
	{
		Assert.Same(existing, handler.GameplaySettings[0]);
		Assert.Equal("Disable Unit Variation", handler.GameplaySettings[1].m_settingsKey);
		Assert.Equal(new[] { "On", "Off" }, handler.GameplaySettings[1].options);
	}

	[Fact]
	public void OnAndOffSwitchAllThreePatches()
	{
		foreach (var (option, on) in new[] { (0, true), (1, false) })
		{
			handler.GameplaySettings[1].ChangeValue(option);
			var eyes = new GameObject().AddComponent<EyeSpawner>();
			// With option 0 (On), Enabled and forceNoRandomSize read true, randomizeEyes reads
			// false and a curve is set; option 1 reverses all four.
			Assert.Equal((on, on, !on, on), (Main.Enabled, new UnitBlueprint().forceNoRandomSize, eyes.randomizeEyes, eyes.eyeSetCurve != null));
			Assert.Equal<object>(!on, typeof(RigidbodyHolder).GetField("randomizeRigidbodySizes", ~BindingFlags.Default)!.GetValue(new GameObject().AddComponent<RigidbodyHolder>()));
		}
	}
}
