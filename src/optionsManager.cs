/*
 * Runs the options screen. Awake reads the stored settings from PlayerPrefs into static fields and
 * sets each button and preview texture. Every frame a coroutine raycasts new touches and finds the
 * tapped button by object name. Taps toggle the sound and graphics flags, cycle through five
 * backgrounds and four languages, pick auto or manual movement, or load the menu scene, and most
 * taps write the new value back to PlayerPrefs at once. Background choices pass through
 * checkLockedBG, which saves only unlocked indexes; the release type read in Awake gates both
 * locked backgrounds and the movement buttons.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class optionsManager : MonoBehaviour {
	/// <summary>
	/// Clips for an ordinary tap, a refused tap and the OK button; all three are played through
	/// playSFX on this object's AudioSource.
	/// </summary>
	public AudioClip tapSfx, notPossibleSfx, tapOkSfx;

	/// <summary>
	/// Overlay shown while the previewed background is locked; Start hides it and checkLockedBG
	/// switches it on or off.
	/// </summary>
	public GameObject lockPlane;
	/// <summary>
	/// Background indexes that count as locked unless the release type is Master; checkLockedBG
	/// searches them with Array.IndexOf.
	/// </summary>
	public int[] lockedBGs;
	
	//Sound
	public GameObject soundBTN;
	public Texture2D[] soundBtnTextures; //[0]OFF [1]ON
	/// <summary>
	/// Static, so the flag is shared by every instance and keeps its value for the rest of the run;
	/// Awake overwrites it from PlayerPrefs.
	/// </summary>
	public static bool soundEnable=true;
	
	//GFX
	public GameObject gfxBTN;
	public Texture2D[] gfxBtnTextures; //[0]OFF [1]ON 
	public static bool gfxEnable=true;

	//Movement Check
	public static bool manualMove;
	public GameObject manualBTN;
	public GameObject autoBTN;
	public Texture2D[] movementCheckTextures;//[0]UNCHECK [1]CHECK
	
	//Background
	public static int bgIndex;
	public GameObject bgNextBTN; 
	public GameObject bgPrevBTN; 
	public GameObject bgPreviewPlane; 
	/// <summary>
	/// Needs at least five entries, since indexes 0 to 4 are used directly.
	/// </summary>
	public Texture2D[] bgTextures;

	// LANGUAGES
 	public static int langIndex; 
	public GameObject langNextBTN; 
	public GameObject langPrevBTN; 
	public GameObject langPreviewPlane;
	/// <summary>
	/// Four entries, in the order EN, DE, TH, FA that the language cases use.
	/// </summary>
	public Texture2D[] langTextures;
	
	/// <summary>
	/// Read from PlayerPrefs in Awake; only the value Master unlocks locked backgrounds and the
	/// movement buttons.
	/// </summary>
	private string releaseType;
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so on first run sound and graphics start
	/// off, background 0 is shown and automatic movement is selected.
	/// </summary>
	public virtual void Awake(){
		//.........................................................................SOUND	
		if(PlayerPrefs.GetInt("soundEnabled") == 1){ //check if sound should be ON
			AudioListener.volume=1; // turn on
			soundBTN.renderer.material.mainTexture = soundBtnTextures[1];  //button design
			soundEnable=true; // state checker
		}else{ // check if sound should be OFF
			AudioListener.volume=0; //turn off
			soundBTN.renderer.material.mainTexture = soundBtnTextures[0];  //button design
			soundEnable=false; // state checker
		}
		//.........................................................................GFX
		if(PlayerPrefs.GetInt("gfxEnabled") == 1){ //check if gfx should be ON
			gfxBTN.renderer.material.mainTexture = gfxBtnTextures[1];  //button design
			gfxEnable=true; // state checker
		}else{ // check if gfx should be OFF
			gfxBTN.renderer.material.mainTexture = gfxBtnTextures[0];  //button design
			gfxEnable=false; // state checker
		}
		
		//.........................................................................BG
		if (PlayerPrefs.GetInt("bgIndex") == 0){
			bgPreviewPlane.renderer.material.mainTexture = bgTextures[0]; //apply bg preview
			bgIndex = 0; //set preview index
		}else if (PlayerPrefs.GetInt("bgIndex") == 1){
			bgPreviewPlane.renderer.material.mainTexture = bgTextures[1]; //apply bg preview
			bgIndex = 1; //set preview index
		}else if (PlayerPrefs.GetInt("bgIndex") == 2){
			bgPreviewPlane.renderer.material.mainTexture = bgTextures[2]; //apply bg preview
			bgIndex = 2; //set preview index
		}else if (PlayerPrefs.GetInt("bgIndex") == 3){
			bgPreviewPlane.renderer.material.mainTexture = bgTextures[3]; //apply bg preview
			bgIndex = 3; //set preview index
		}else{
			bgPreviewPlane.renderer.material.mainTexture = bgTextures[4]; //apply bg preview
			bgIndex = 4; //set preview index
		}
		//.........................................................................
		if(PlayerPrefs.GetInt("manualMove") == 1){
			manualBTN.renderer.material.mainTexture = movementCheckTextures[1];  //button design
			autoBTN.renderer.material.mainTexture = movementCheckTextures[0];  //button design
			manualMove=true;
		}else{
			manualBTN.renderer.material.mainTexture = movementCheckTextures[0];  //button design
			autoBTN.renderer.material.mainTexture = movementCheckTextures[1];  //button design
			manualMove=false;
		}
		//.........................................................................LANGUAGE
		if (PlayerPrefs.GetString("GAME_LANGUAGE") == "EN"){
			langPreviewPlane.renderer.material.mainTexture = langTextures[0]; //apply language preview
			langIndex = 0; //set preview index
		}else if (PlayerPrefs.GetString("GAME_LANGUAGE") == "DE"){
			langPreviewPlane.renderer.material.mainTexture = langTextures[1]; //apply language preview
			langIndex = 1; //set preview index
		}else if (PlayerPrefs.GetString("GAME_LANGUAGE") == "TH"){
			langPreviewPlane.renderer.material.mainTexture = langTextures[2]; //apply language preview
			langIndex = 2; //set preview index
		}else if (PlayerPrefs.GetString("GAME_LANGUAGE") == "FA"){
			langPreviewPlane.renderer.material.mainTexture = langTextures[3]; //apply language preview
			langIndex = 3; //set preview index
		}
		
		releaseType = PlayerPrefs.GetString("ReleaseModel"); // check the release type

	}

	/// <summary>
	/// Start runs after Awake, so the lock overlay begins hidden even when the restored background
	/// is in lockedBGs.
	/// </summary>
	public virtual void Start(){ lockPlane.renderer.enabled = false; }

	/// <summary>
	/// Starts a new tapManager coroutine every frame; it runs through within that frame unless the
	/// OK button was hit, where it waits before loading the menu.
	/// </summary>
	public virtual void Update(){ StartCoroutine(tapManager()); }

	/// <summary>
	/// Handles only touches in the Began phase, casting a ray from the main camera and switching on
	/// the name of the object hit.
	/// </summary>
	public virtual IEnumerator tapManager(){
		foreach(Touch tch in Input.touches){
        	if(tch.phase==TouchPhase.Began){		
            	Ray ray=Camera.main.ScreenPointToRay(tch.position);
           		RaycastHit hitInfo;
				if (Physics.Raycast(ray, out hitInfo)){
					GameObject objectHit = hitInfo.transform.gameObject;
					string objectHitName = objectHit.name;
					switch(objectHitName){
						case "BTN_sound":
							playSFX(tapSfx);
							if(soundEnable){
								// Only the stored flag, the button texture and soundEnable change
								// here; AudioListener.volume is set from the stored flag in Awake.
								PlayerPrefs.SetInt("soundEnabled",0);
								soundBTN.renderer.material.mainTexture = soundBtnTextures[0];
								soundEnable=false;
							}else{
								PlayerPrefs.SetInt("soundEnabled",1);
								soundBTN.renderer.material.mainTexture = soundBtnTextures[1];
								soundEnable=true;
							}
						break;
						//...........................................
						case "BTN_gfx":
							playSFX(tapSfx);
							if(gfxEnable){
								PlayerPrefs.SetInt("gfxEnabled",0);
								gfxBTN.renderer.material.mainTexture = gfxBtnTextures[0];
								gfxEnable=false;
							}else{
								PlayerPrefs.SetInt("gfxEnabled",1);
								gfxBTN.renderer.material.mainTexture = gfxBtnTextures[1];
								gfxEnable=true;
							}
						break;
						//...........................................
						case "BTN_next":
							// Steps forward through 0 to 4 and wraps from 4, or any other index,
							// back to 0. For example, bgIndex 3 shows texture 4, and
							// checkLockedBG(4) decides whether 4 is saved.
							playSFX(tapSfx);
							if (bgIndex == 0){
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[1]; //apply bg preview
								bgIndex = 1; //set preview index
								checkLockedBG(1);
							}else if (bgIndex == 1){
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[2]; //apply bg preview
								bgIndex = 2; //set preview index
								checkLockedBG(2);
							}else if (bgIndex == 2){
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[3]; //apply bg preview
								bgIndex = 3; //set preview index
								checkLockedBG(3);
							}else if (bgIndex == 3){
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[4]; //apply bg preview
								bgIndex = 4; //set preview index
								checkLockedBG(4);
							}else{
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[0]; //apply bg preview
								bgIndex = 0; //set preview index
								checkLockedBG(0);
							}
						break;
						//...........................................
						case "BTN_prev":
							playSFX(tapSfx);
							// Steps backward and wraps from 0 to 4; index 1, or any value not
							// tested, lands on 0.
							if (bgIndex == 0){
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[4]; //apply bg preview
								bgIndex = 4; //set preview index
								checkLockedBG(4);
							}else if (bgIndex == 4){
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[3]; //apply bg preview
								bgIndex = 3; //set preview index
								checkLockedBG(3);
							}else if (bgIndex == 3){
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[2]; //apply bg preview
								bgIndex = 2; //set preview index
								checkLockedBG(2);
							}else if (bgIndex == 2){
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[1]; //apply bg preview
								bgIndex = 1; //set preview index
								checkLockedBG(1);
							}else{
								bgPreviewPlane.renderer.material.mainTexture = bgTextures[0]; //apply bg preview
								bgIndex = 0; //set preview index
								checkLockedBG(0);
							}
						break;
						//...........................................
						case "BTN_L_next":
							playSFX(tapSfx);
							// Cycles EN, DE, TH, FA and back to EN, saving the code at once with
							// no lock check.
							if (langIndex == 0){
								langPreviewPlane.renderer.material.mainTexture = langTextures[1];
								langIndex = 1;
								PlayerPrefs.SetString("GAME_LANGUAGE", "DE");
							}else if (langIndex == 1){
								langPreviewPlane.renderer.material.mainTexture = langTextures[2];
								langIndex = 2;
								PlayerPrefs.SetString("GAME_LANGUAGE", "TH");
							}else if (langIndex == 2){
								langPreviewPlane.renderer.material.mainTexture = langTextures[3];
								langIndex = 3;
								PlayerPrefs.SetString("GAME_LANGUAGE", "FA");
							}else{
								langPreviewPlane.renderer.material.mainTexture = langTextures[0];
								langIndex = 0;
								PlayerPrefs.SetString("GAME_LANGUAGE", "EN");
							}
						break;
						//...........................................
						case "BTN_L_prev":
							playSFX(tapSfx);
							// Reverse order: EN goes to FA, and index 1 or any other value lands
							// on EN.
							if (langIndex == 0){
								langPreviewPlane.renderer.material.mainTexture = langTextures[3];
								langIndex = 3;
								PlayerPrefs.SetString("GAME_LANGUAGE", "FA");
							}else if (langIndex == 3){
								langPreviewPlane.renderer.material.mainTexture = langTextures[2];
								langIndex = 2;
								PlayerPrefs.SetString("GAME_LANGUAGE", "TH");
							}else if (langIndex == 2){
								langPreviewPlane.renderer.material.mainTexture = langTextures[1];
								langIndex = 1;
								PlayerPrefs.SetString("GAME_LANGUAGE", "DE");
							}else{
								langPreviewPlane.renderer.material.mainTexture = langTextures[0];
								langIndex = 0;
								PlayerPrefs.SetString("GAME_LANGUAGE", "EN");
							}
						break;
						//...........................................
						case "BTN_movementAuto":
							// yield break ends the whole coroutine, so any further touches in this
							// frame are not handled; nothing is stored when the release type is
							// not Master.
							if(releaseType != "Master"){ playSFX(notPossibleSfx); yield break; } //release check
							playSFX(tapSfx);
							manualBTN.renderer.material.mainTexture = movementCheckTextures[0];
							autoBTN.renderer.material.mainTexture = movementCheckTextures[1];
							PlayerPrefs.SetInt("manualMove", 0);
							manualMove = false;
						break;
						//...........................................
						case "BTN_movementManual":
							if(releaseType != "Master"){ playSFX(notPossibleSfx); yield break; } //release check
							playSFX(tapSfx);
							manualBTN.renderer.material.mainTexture = movementCheckTextures[1];
							autoBTN.renderer.material.mainTexture = movementCheckTextures[0];
							PlayerPrefs.SetInt("manualMove", 1);
							manualMove = true;
						break;
						//...........................................
						//-APPLY & EXIT
						case "OK_Btn":
							playSFX(tapOkSfx);
							// The quarter-second wait lets the OK sound start before
							// Application.LoadLevel replaces the scene.
							yield return new WaitForSeconds(0.25f);
							Application.LoadLevel("_menu");
						break;
						//...........................................
					}
				}
			}
		}
	}

	/// <summary>
	/// Shows the overlay and skips saving when the index is in lockedBGs and the release type is
	/// not Master; otherwise it hides the overlay and stores the index. The static bgIndex already
	/// holds the new value either way, so with lockedBGs {3,4}, stepping to 3 previews it under the
	/// overlay while PlayerPrefs keeps the last unlocked choice.
	/// </summary>
	public virtual void checkLockedBG(int _bgIndex){
		if(System.Array.IndexOf(lockedBGs, _bgIndex) >= 0 && releaseType != "Master"){
			lockPlane.renderer.enabled = true;
		}else{
			lockPlane.renderer.enabled = false;
			PlayerPrefs.SetInt("bgIndex", _bgIndex);
		}
	}

	/// <summary>
	/// Replaces the clip on this object's AudioSource and calls Play only when nothing is playing.
	/// </summary>
	public virtual void playSFX(AudioClip _sfx){
		audio.clip = _sfx;
		if (!audio.isPlaying) audio.Play ();
	}
}
