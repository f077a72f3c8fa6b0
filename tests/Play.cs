using System.Linq;
using UnityEngine;
using Xunit;

// The engine and the game's static fields are shared, as in one play session.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Reads what the last frame drew and what the scene holds, after the example's commands have run.
static class Play {
	public static string[] Drawn(string kind) {
		return Engine.drawn.Where(d => d.kind == kind).Select(d => d.text).ToArray();
	}

	public static T Get<T>(string name) {
		return GameObject.Find(name).GetComponent<T>();
	}
}
