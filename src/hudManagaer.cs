/*
 * Controls the scene's pause state: PauseGame freezes time and mutes audio, and UnPauseGame
 * restores both. mainMenu, called repeatedly, slides the pause panel toward its shown or hidden x
 * position depending on the current page.
 */
using System;
using UnityEngine;
using Object=UnityEngine.Object;

[System.Serializable]
public class hudManagaer : MonoBehaviour
{
	public static bool		soundEnable			= true;
	public static bool		showGUI				= true;
	
	bool		shouldDisplay;
	bool		canMnuStop;	
	float		startX 				= 0.72f;
	float		endX				= -7.5f;	
	public GameObject	soundButton;
	public Texture2D[] soundBtnTextures;
	
	float		savedTimeScale;
    object		pauseFilter;
    public GameObject	pausePlane;
	public GameObject	pauseHolder;
	public Color		statColor			= Color.yellow;
	enum Page {PAUSE, PLAY};
	Page		currentPage			= Page.PLAY;
	
	public GameObject	slideTrainRenderer;

	public virtual void  Awake ()
	{
		Vector3 pos_ = pauseHolder.transform.localPosition;
		pos_.x = startX;
		pauseHolder.transform.localPosition	= pos_;
		
		shouldDisplay	= false;
		canMnuStop		= false;
		
		// The time scale is global and survives scene loads, so resetting it and the physics step
		// here keeps a scene loaded after a pause from starting frozen.
		Time.timeScale 	= 1;
		Time.fixedDeltaTime = 0.02f;
		pausePlane.active	= false;

		AudioListener.volume 	= 1.0f;
		
		// A missing key reads as 0, so sound starts disabled until 1 has been saved.
		if (PlayerPrefs.GetInt("soundEnabled") == 1)
			soundEnable=true;
		else
			soundEnable=false;
	}

	public virtual void  Start ()
	{
	}

	public virtual void  mainMenu ()
	{
		Vector3 pos_;
		
		if(currentPage == Page.PAUSE)
		{
			pos_ = pauseHolder.transform.localPosition;
			// Each call covers a quarter of the remaining gap. Starting at 0.72 and heading for
			// -7.5, the first step lands at -1.335 and the next at -2.876, closing in on the
			// target over repeated calls.
			pos_.x = Mathf.Lerp(pos_.x, endX, 0.25f);
			pauseHolder.transform.localPosition	= pos_;
			
			canMnuStop = true;
		}
		else
		{

			pos_ = pauseHolder.transform.localPosition;
			pos_.x = Mathf.Lerp(pos_.x, startX, 0.25f);
			pauseHolder.transform.localPosition	= pos_;

			canMnuStop	= false;
		}

	}

	public virtual void  PauseGame ()
	{
		// Saved so UnPauseGame can restore it. A second PauseGame while already paused would save
		// 0 instead.
		savedTimeScale 		= Time.timeScale;		
		Time.timeScale 		= 0;
		AudioListener.pause	= true;
	    AudioListener.volume	= 0;	
	    pausePlane.active 		= true;		
		currentPage			= Page.PAUSE;
	}


	public virtual void  UnPauseGame ()
	{
	    // Expects PauseGame to have run first, because it restores the scale that call saved.
	    Time.timeScale 		= savedTimeScale;
        AudioListener.pause = false;
        AudioListener.volume	= 1.0f;	
        pausePlane.active 		= false;
		currentPage			= Page.PLAY;
	}

	public virtual bool IsGamePaused ()
	{
		// Any code that sets timeScale to 0 also counts as paused here.
		return (Time.timeScale == 0);
	}
	
	public virtual void  OnApplicationPause (bool pause)
	{
	}

}
