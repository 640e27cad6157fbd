// Stand-in for the Unity engine.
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
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T();
			// Start runs right away here, unlike Unity, which calls it just before the object's
			// first frame update.
			foreach (var message in new[] { "Awake", "Start" })
				typeof(T).GetMethod(message, ~BindingFlags.Default)?.Invoke(component, null);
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

		public static void RunFrame()
		{
			foreach (var routine in coroutines.ToList())
				if (!(routine.Current is WaitUntil wait && wait.keepWaiting) && !routine.MoveNext())
					coroutines.Remove(routine);
		}
	}

	public sealed class WaitUntil(Func<bool> predicate)
	{
		internal bool keepWaiting => !predicate();
	}

	public sealed class AnimationCurve
	{
		public static AnimationCurve Constant(float timeStart, float timeEnd, float value) => new();
	}
}
