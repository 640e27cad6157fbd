// Stand-in for the game's own classes: only the members that the plugin, the example and the tests use.
using UnityEngine;

namespace Landfall.TABS
{
	public static class ServiceLocator
	{
		private static readonly Dictionary<Type, object> services = new();

		public static T GetService<T>() where T : class => services.GetValueOrDefault(typeof(T)) as T;

		public static void AddService<T>(T service) where T : class => services[typeof(T)] = service;
	}

	public class GlobalSettingsHandler : MonoBehaviour
	{
		private SettingsInstance[] m_gameplaySettings = [];

		public SettingsInstance[] GameplaySettings => m_gameplaySettings;
	}

	public class SettingsInstance
	{
		public enum SettingsType
		{
			Multiple
		}

		public SettingsType settingsType;
		public string[] options;
		public string m_settingsKey;
		public string toolTip;

		public event Action<int> OnValueChanged;

		// What the settings menu calls when the player picks an option.
		public void ChangeValue(int index) => OnValueChanged?.Invoke(index);
	}

	public class UnitBlueprint
	{
		public bool forceNoRandomSize { get; }
	}

	public class EyeSpawner : MonoBehaviour
	{
		public bool randomizeEyes = true;
		public AnimationCurve eyeSetCurve;

		private void Awake()
		{
		}
	}

	public class RigidbodyHolder : MonoBehaviour
	{
		private bool randomizeRigidbodySizes = true;

		private void Start()
		{
		}
	}
}
