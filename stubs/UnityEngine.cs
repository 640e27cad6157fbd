// Stand-in for the Unity engine: only what the plugin, the example and the tests call.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static implicit operator bool(Object o) => o != null;
	}

	public class GameObject : Object
	{
		// Creates the component and sends it the engine's Awake and then Start messages.
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T();
			foreach (var message in new[] { "Awake", "Start" })
				typeof(T).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public class MonoBehaviour : Object
	{
		private static readonly List<IEnumerator> coroutines = new();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) coroutines.Add(routine);
		}

		// One frame of the engine's loop: resumes each coroutine that no WaitUntil holds back.
		public static void RunFrame()
		{
			foreach (var routine in coroutines.ToList())
				if (!(routine.Current is WaitUntil wait && !wait.predicate()) && !routine.MoveNext())
					coroutines.Remove(routine);
		}
	}

	public sealed class WaitUntil
	{
		internal readonly Func<bool> predicate;

		public WaitUntil(Func<bool> predicate)
		{
			this.predicate = predicate;
		}
	}

	public sealed class AnimationCurve
	{
		public static AnimationCurve Constant(float timeStart, float timeEnd, float value) => new();
	}
}
