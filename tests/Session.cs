using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes in the stand-in player, from a fresh install's first menu.
/// </summary>
static class Session
{
	public static void StartMenu()
	{
		Scenes.Register();
		Player.Play("_menu");
	}

	public static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Player.Frame();
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static string TextureOf(string name) { return Find(name).renderer.material.mainTexture.name; }
}
