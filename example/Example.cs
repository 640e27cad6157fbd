/*
 * Runs the plugin outside the game: one frame before the settings handler is registered and one
 * after, then each argument is picked as an option of the last gameplay setting and new components
 * print the flags it leaves.
 */
#:project ../src/NoVariation.csproj
#:property PublishAot=false
// Plays the hosts' part.
using System.Reflection;
using Landfall.TABS;
using UnityEngine;

new GameObject().AddComponent<NoVariation.Main>();
MonoBehaviour.RunFrame();
var handler = new GlobalSettingsHandler();
ServiceLocator.AddService(handler);
MonoBehaviour.RunFrame();
foreach (var s in handler.GameplaySettings)
	Console.WriteLine(s.m_settingsKey + ": " + string.Join("/", s.options));
var setting = handler.GameplaySettings.Last();
foreach (var arg in args)
{
	// An argument not among the options gives index -1.
	setting.ChangeValue(Array.IndexOf(setting.options, arg));
	var eyes = new GameObject().AddComponent<EyeSpawner>();
	var limbs = typeof(RigidbodyHolder).GetField("randomizeRigidbodySizes", ~BindingFlags.Default)!.GetValue(new GameObject().AddComponent<RigidbodyHolder>());
	Console.WriteLine($"{arg}: forceNoRandomSize {new UnitBlueprint().forceNoRandomSize}, randomizeEyes {eyes.randomizeEyes}, curve set {eyes.eyeSetCurve != null}, randomizeRigidbodySizes {limbs}");
}
