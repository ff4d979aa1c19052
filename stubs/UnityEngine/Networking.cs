// Stand-in for the Unity engine's networking (UnityEngine.Networking), written from the calls in
// src/: a single host with no remote clients, so commands run locally and spawning keeps the object.
using System;

namespace UnityEngine.Networking
{
	public class NetworkBehaviour : MonoBehaviour
	{
		/// <summary>Set by the host for the player object it spawns for this machine.</summary>
		public bool isLocalPlayer { get; set; }
	}

	public class CommandAttribute : Attribute
	{
	}

	public class SyncVarAttribute : Attribute
	{
		public string hook;
	}

	public static class NetworkServer
	{
		public static void Spawn(GameObject obj) { }
	}
}
