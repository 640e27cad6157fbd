// Stand-in for the game's own classes.
using UnityEngine;

namespace Landfall.TABS
{
	public static class ServiceLocator
	{
		private static readonly Dictionary<Type, object> services = new();

		public static T GetService<T>() => (T)services.GetValueOrDefault(typeof(T));

		public static void AddService(object service) => services[service.GetType()] = service;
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
