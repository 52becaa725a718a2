using UnityEngine;
using System.Collections;

[System.Serializable]
public class AdManager : MonoBehaviour
{
	public int index;		//0 at menu, 1 at game, 2 at gameover,3 at pause, 4 at help
	
	public void Start () {
		// Schedules one ad per scene. An index outside 0–4 shows nothing.
		switch( index ){
			case 0://after set delay
				StartCoroutine( showAd( 8.0f ) );
				break;
			case 1://3 sec delay
				StartCoroutine( showAd( 3.0f ) );
				break;
			case 2://after set delay
				StartCoroutine( showAd( 3.0f ) );
				break;
			case 3:// 3 sec delay
				StartCoroutine( showAd( 3.0f ) );
				break;
			case 4:// no ad
				break;
		}
	}
	
	public void Update () {
	}
	
	public static IEnumerator showAd( float _delay ) {
		// The Master edition never shows an ad. Other editions wait _delay seconds first.
		if( PlayerPrefs.GetString("ReleaseModel") != "Master" )
		{	yield return new WaitForSeconds(_delay);
			AdBuddizBinding.showAd();
		}
	}
	
	/// <summary>
	/// Shows an ad regardless of the release model.
	/// </summary>
	public static IEnumerator showAdForced( float _delay ) {
		yield return new WaitForSeconds(_delay);
		AdBuddizBinding.showAd();
	}
	
	public static void displayMotto() {
		AdBuddizBinding.showToast("Jaavid Iran");
	}
}
