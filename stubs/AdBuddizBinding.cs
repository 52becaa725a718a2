// Stand-in for the AdBuddiz ad plug-in, not the plug-in: no ad network is reached. It prints what
// the game asked it to show, through the stand-in engine's player.
using UnityEngine;

public class AdBuddizBinding
{
	public static void showAd() { Player.Print("ad"); }

	public static void showToast(string text) { Player.Print("toast " + text); }
}
