using System.Reflection;
using Landfall.TABS;
using NoVariation;
using UnityEngine;
using Xunit;

public class PluginTests
{
	private static readonly GlobalSettingsHandler handler = new();
	private static readonly SettingsInstance existing = new();
	private static readonly SettingsInstance[] beforeRegistering;

	// The loader starts the plugin and the engine runs a frame before the game registers its handler.
	static PluginTests()
	{
		Field<GlobalSettingsHandler>("m_gameplaySettings").SetValue(handler, new[] { existing });
		new GameObject().AddComponent<Main>();
		MonoBehaviour.RunFrame();
		beforeRegistering = handler.GameplaySettings;
		ServiceLocator.AddService(handler);
		MonoBehaviour.RunFrame();
	}

	private static FieldInfo Field<T>(string name) => typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!;

	[Fact]
	public void SettingIsAppendedOnceTheHandlerIsRegistered()
	{
		Assert.Equal(new[] { existing }, beforeRegistering);
		Assert.Same(existing, handler.GameplaySettings[0]);
		var setting = handler.GameplaySettings[1];
		Assert.Equal(("Disable Unit Variation", SettingsInstance.SettingsType.Multiple), (setting.m_settingsKey, setting.settingsType));
		Assert.Equal(new[] { "On", "Off" }, setting.options);
	}

	[Fact]
	public void OnAndOffSwitchAllThreePatches()
	{
		foreach (var (option, on) in new[] { (0, true), (1, false) })
		{
			handler.GameplaySettings[1].ChangeValue(option);
			var unit = new GameObject();
			var eyes = unit.AddComponent<EyeSpawner>();
			var limbs = unit.AddComponent<RigidbodyHolder>();
			Assert.Equal(on, Main.Enabled);
			Assert.Equal(on, new UnitBlueprint().forceNoRandomSize);
			Assert.Equal(!on, eyes.randomizeEyes);
			Assert.Equal(on, eyes.eyeSetCurve != null);
			Assert.Equal<object>(!on, Field<RigidbodyHolder>("randomizeRigidbodySizes").GetValue(limbs));
		}
	}
}
