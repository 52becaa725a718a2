/*
 * Drives the main menu by touch. Awake resets timing and reads the release type, Start sets each
 * button to its normal texture and hides the extra-games items in the "Master" release, and Update
 * starts a touchManager coroutine each frame until a button that leaves the scene is tapped.
 * touchManager raycasts each new touch from the main camera and switches on the hit object's name
 * to show a hover texture, play a click, store the play mode and load the next scene after a short
 * pause.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour 
{	private string releaseType;
	
	/// <summary>
	/// Textures come in normal and hover pairs: Start applies the normal one and a tap swaps in the
	/// hover one just before the scene changes.
	/// </summary>
	public Texture2D startTex_normal;
	public Texture2D startTex_hover;
	public Texture2D start2Tex_normal;
	public Texture2D start2Tex_hover;
	public Texture2D helpTex_normal;
	public Texture2D helpTex_hover;
	public Texture2D aboutTex_normal;
	public Texture2D aboutTex_hover;
	public Texture2D optionsTex_normal;
	public Texture2D optionsTex_hover;
	
	/// <summary>
	/// Once true, Update starts no more touchManager coroutines, so the pending scene load cannot
	/// be triggered twice.
	/// </summary>
	private bool tapFlag;
	public GameObject startBtn;
	public GameObject start2Btn;
	public GameObject helpBtn;
	public GameObject aboutBtn;
	public GameObject optionsBtn;
	
	public AudioClip menuClickSfx;
	public GameObject moreGamesButton;
	public GameObject freeIcon;
	
	/// <summary>
	/// Time.timeScale is reset to 1 because a scene left while paused could otherwise open the menu
	/// frozen.
	/// </summary>
	public void  Awake() 
	{	Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f;        
       	Application.runInBackground = true;
		
		releaseType = PlayerPrefs.GetString("ReleaseModel");		
	}
	
	public void  Start() 
	{	startBtn.renderer.material.mainTexture = startTex_normal;
		start2Btn.renderer.material.mainTexture = start2Tex_normal;
		helpBtn.renderer.material.mainTexture = helpTex_normal;
		aboutBtn.renderer.material.mainTexture = aboutTex_normal;
		optionsBtn.renderer.material.mainTexture = optionsTex_normal;
		
		// In the "Master" release the extra-games button and free icon are switched off, so the
		// raycast can no longer hit them.
		if( releaseType == "Master" )
		{	moreGamesButton.SetActiveRecursively(false);    freeIcon.SetActive(false);	}
	}
	
	/// <summary>
	/// A fresh coroutine starts every frame; with no tap on a button it ends in that same frame
	/// without yielding.
	/// </summary>
	public void  Update() 
	{    if( !tapFlag )    StartCoroutine( touchManager() );}
	
	/// <summary>
	/// Only touches in the Began phase count, so a held finger fires one action, not one per frame.
	/// </summary>
	public IEnumerator touchManager() 
	{	Touch[] touches = Input.touches;
		for(int i = 0; i < touches.Length; i ++) 
		{	if( touches[i].phase == TouchPhase.Began ) 
			{	RaycastHit hitInfo;
				Ray ray = Camera.main.ScreenPointToRay (touches[i].position);
				
				if( Physics.Raycast (ray , out hitInfo ) ) 
				{	string objectHitName = hitInfo.transform.gameObject.name;
					switch ( objectHitName ) 
					{	case "Button_1": //btn_single
							StartCoroutine( AdManager.showAd(0) );
							startBtn.renderer.material.mainTexture = startTex_hover;
							playSFX(menuClickSfx);
							// The game scene reads singleMode: 1 for one player here, 0 in the
							// two-player cases below.
							PlayerPrefs.SetInt("singleMode", 1);
							// Set before the yield, so frames during the 0.2 second wait start no
							// new touch handling.
							tapFlag = true;
							// The pause lets the hover texture and click sound show before
							// Application.LoadLevel replaces the scene.
							yield return new WaitForSeconds(0.2f); 
							Application.LoadLevel("game");
							break;
						case "Button_BG_1P": //btn_single
							StartCoroutine( AdManager.showAd(0) );
							
							startBtn.renderer.material.mainTexture = startTex_hover;
							playSFX(menuClickSfx);
							PlayerPrefs.SetInt("singleMode", 1);
							tapFlag = true;
							yield return new WaitForSeconds(0.2f); 
							Application.LoadLevel("game");
							break;
						case "Button_2": //btn_two_player
							StartCoroutine( AdManager.showAd(0) );
							start2Btn.renderer.material.mainTexture = start2Tex_hover;
				    		playSFX(menuClickSfx);
				    		PlayerPrefs.SetInt("singleMode", 0);
				    		tapFlag = true;
				    		yield return new WaitForSeconds(0.2f); 
				    		Application.LoadLevel("game");
				    		break;
					    case "Button_BG_2P": //btn_two_player
				    		StartCoroutine( AdManager.showAd(0) );
				    		start2Btn.renderer.material.mainTexture = start2Tex_hover;
					    	playSFX(menuClickSfx);
					    	PlayerPrefs.SetInt("singleMode", 0);
					    	tapFlag = true;
					    	yield return new WaitForSeconds(0.2f); 
					    	Application.LoadLevel("game");
					    	break;
					    case "Button_3": //btn_help
					    	hitInfo.transform.gameObject.renderer.material.mainTexture = helpTex_hover;
					    	playSFX(menuClickSfx);
					    	tapFlag = true;
					    	yield return new WaitForSeconds(0.2f); 
					    	Application.LoadLevel("help");
					    	break;
					    case "Button_4": //btn_about
					    	hitInfo.transform.gameObject.renderer.material.mainTexture = aboutTex_hover;
					    	playSFX(menuClickSfx);
					    	tapFlag = true;
					    	yield return new WaitForSeconds(0.2f); 
					    	Application.LoadLevel("credit");
					    	break;
					    case "Button_5": //options
					    	hitInfo.transform.gameObject.renderer.material.mainTexture = optionsTex_hover;
					    	playSFX(menuClickSfx);
					    	tapFlag = true;
					    	yield return new WaitForSeconds(0.2f); 
					    	Application.LoadLevel("options");
					    	break;
					    // These last three cases leave tapFlag false and stay in the menu, so they
					    // can be tapped again.
					    case "MoreGamesButton":
					    	playSFX(menuClickSfx);
					    	StartCoroutine( AdManager.showAd(0) );
					    	break;
					    case "support":
					    	// The store page opened depends on whether the saved release type is
					    	// "Master".
					    	if( PlayerPrefs.GetString("ReleaseModel") == "Master" )
					    		Application.OpenURL("market://details?id=com.SellaVel.SnakesInAqua");
					    	else
					    		Application.OpenURL("market://details?id=com.SellaVel.SnakesInAquaFree");
					    	break;
					    // Deleting every key also removes InitOK, so menuManager.Awake writes the
					    // default settings again on its next run.
					    case "RESET":
					    	PlayerPrefs.DeleteAll();
					    	break;
					   }
				}
			}
		}
	}
	
	/// <summary>
	/// The clip is only started when the source is idle, so quick taps do not restart a sound that
	/// is still playing.
	/// </summary>
	public void  playSFX( AudioClip _sfx ) 
	{	gameObject.audio.clip = _sfx;
		if( !gameObject.audio.isPlaying )
			gameObject.audio.Play();
	}
}
