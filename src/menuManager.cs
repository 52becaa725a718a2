/*
 * Runs the menu's opening animation and first-run settings. Awake writes default preferences once,
 * marked by the InitOK key, and sets the listener volume from soundEnabled. Start hides the
 * buttons off screen, moves both logos, records their start positions and calls animateObjects,
 * which starts one fade-and-slide coroutine per button and one slide per logo. Every coroutine
 * reads menuItemsStartingPositions, so Start must fill it first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menuManager : MonoBehaviour
{
	[System.NonSerialized]
	public static bool singleMode;
	public GameObject[] menuButtons;
	private float[] menuItemsStartingPositions;
	public GameObject[] logos;
	private bool sceneIsReady;
	/// <summary>
	/// One target x per button, read by bringIn with the same index as menuButtons.
	/// </summary>
	public float[] finalPositionX;
	
	public void Awake () {
		Time.timeScale = 1;		AudioListener.volume = 1;
		if( !PlayerPrefs.HasKey( "InitOK" ) )
		{	PlayerPrefs.SetInt("InitOK", 1);
			PlayerPrefs.SetInt("soundEnabled", 1);
			PlayerPrefs.SetInt("gfxEnabled", 1);
			PlayerPrefs.SetInt("bgIndex", 0);
			PlayerPrefs.SetInt("manualMove", 0);
			PlayerPrefs.SetString("GAME_LANGUAGE", "EN");
			AudioListener.volume = 1;
		}
		// Always reset to one player here, whatever mode was used last.
		PlayerPrefs.SetInt("singleMode", 1);
		
		if( PlayerPrefs.GetInt("soundEnabled") == 1 )
			AudioListener.volume = 1;
		else
			AudioListener.volume = 0;
	}

	public void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		sceneIsReady = false;
		for( int i = 0 ; i < menuButtons.Length ; i++ )
		{	Color tempColor = menuButtons[i].renderer.material.color;
			tempColor.a = 0;
			menuButtons[i].renderer.material.color = tempColor;
			Vector3 tempPosition = menuButtons[i].transform.localPosition;
			// Each button starts fully transparent at x = -8 and bringIn slides it from there.
			tempPosition.x = -8;
			menuButtons[i].transform.localPosition = tempPosition;
		}
		
		Vector3 logoPosition = logos[0].transform.localPosition;
		logoPosition.z = 8;
		logos[0].transform.localPosition = logoPosition;

		logoPosition = logos[1].transform.localPosition;
		logoPosition.z = -7;
		logos[1].transform.localPosition = logoPosition;

		// Slots 0 to 4 hold button x values and slots 5 and 6 the two logos' z values, so at least
		// five buttons and two logos are needed.
		menuItemsStartingPositions = new float[ 7 ];
		menuItemsStartingPositions[ 0 ] = menuButtons[ 0 ].transform.localPosition.x;	
		menuItemsStartingPositions[ 1 ] = menuButtons[ 1 ].transform.localPosition.x;	
		menuItemsStartingPositions[ 2 ] = menuButtons[ 2 ].transform.localPosition.x;	
		menuItemsStartingPositions[ 3 ] = menuButtons[ 3 ].transform.localPosition.x;	
		menuItemsStartingPositions[ 4 ] = menuButtons[ 4 ].transform.localPosition.x;	
		menuItemsStartingPositions[ 5 ] = logos[ 0 ].transform.localPosition.z;	
		menuItemsStartingPositions[ 6 ] = logos[ 1 ].transform.localPosition.z;	

		animateObjects();
	}
	
	public void animateObjects() {
		for( int i = 0 ; i < menuButtons.Length ; i++ )
			StartCoroutine( bringIn(i) );
		
		StartCoroutine( animateTitles(0) );
		StartCoroutine( animateTitles(1) );

	}
	
	public IEnumerator bringIn(int _index) {
		// Buttons are staggered by index: index 2 waits 2 / 3.5 + 0.1 ≈ 0.67 seconds.
		yield return new WaitForSeconds(_index/3.5f + 0.1f);
		float t = 0.0f;
		float alpha = 0;
		// t and alpha grow at the same rate, so the fade and the slide both end after about one
		// second; Mathf.SmoothStep clamps t, so the last step lands on the target.
		while (t <= 1.0f){
			t += Time.deltaTime * 1;
			alpha += Time.deltaTime * 1;
			Color tempColor = menuButtons[_index].renderer.material.color;
			tempColor.a = alpha;
			menuButtons[_index].renderer.material.color = tempColor;
			
			float positionX = Mathf.SmoothStep(menuItemsStartingPositions[_index], finalPositionX[_index], t);
			Vector3 tempPosition = menuButtons[_index].transform.localPosition;
			tempPosition.x = positionX;
			menuButtons[_index].transform.localPosition = tempPosition;
			yield return null;
		}
		if( t >= 1.0f )
			sceneIsReady = true;
	}
	
	public IEnumerator animateTitles( int _index ) {
		float t = 0.0f;
		switch( _index ) {
			case 0:
			{	yield return new WaitForSeconds(0.3f);
				while (t <= 1.0f){
					t += Time.deltaTime * 0.75f;
					float positionZ = Mathf.SmoothStep(menuItemsStartingPositions[5], 4.1f, t);
					Vector3 tempPosition = logos[_index].transform.localPosition;
					tempPosition.z = positionZ;
					logos[_index].transform.localPosition = tempPosition;
					yield return null;
				}
				break;
			}
			case 1:
			{	yield return new WaitForSeconds(0.7f);
				while (t <= 1.0f){
					t += Time.deltaTime * 0.5f;
					float positionZ = Mathf.SmoothStep(menuItemsStartingPositions[6], -5, t);
					Vector3 tempPosition = logos[_index].transform.localPosition;
					tempPosition.z = positionZ;
					logos[_index].transform.localPosition = tempPosition;
					yield return null;
				}
				break;
			}
		}
	}
	
	public void Update () {
		// The device back button is reported as Escape, so pressing it in the menu quits the app.
		if( Input.GetKeyDown(KeyCode.Escape) )
		{	Application.Quit();	}
	}
}
