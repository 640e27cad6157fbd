// Stand-in for the BepInEx plugin loader.
using UnityEngine;

namespace BepInEx
{
	public sealed class BepInPlugin : Attribute
	{
		/// <summary>
		/// The arguments are discarded, unlike BepInEx, which keeps them.
		/// </summary>
		public BepInPlugin(string GUID, string Name, string Version)
		{
		}
	}

	public class BaseUnityPlugin : MonoBehaviour
	{
		protected ManualLogSource Logger { get; } = new();
	}

	public sealed class ManualLogSource
	{
		public void LogInfo(object data) => Console.WriteLine(data);
	}
}
