using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the sheet once, rests on the first tile, and then replays after a delay.
/// </summary>
[System.Serializable]
public class AnimatedTextureUV_delay : MonoBehaviour
{
	public int uvAnimationTileX;				//Here you can place the number of columns of your sheet.
	public int uvAnimationTileY;				//Here you can place the number of rows of your sheet.
	public int framesPerSecond = 10; 		//Here you can adjust the speed of the animation.
	
	public bool isDelayNeeded;			//Set true if you want to enable delay before next cycle animation cycle
	public float animationCycleDelayMin = 6.0f;		//Minimum delay time
	public float animationCycleDelayMax = 18.0f; 	//Maximum delay time
	
	private float animationCycleDelay;
	
	private bool doAnimCycle = true;
	private int totalTiles;
	private float cycleTime = 0;
	
	private int index;				//DONT CHANGE! This is NOT the speed of the animation. Just an internal calculation!
	private Vector2 size;  
	private float uIndex;			//This and...
	private float vIndex;			//...This are used to set the position of the animation on the sheet before every cycle.
	private Vector2 offset;			//This is where is exactly placed on the sheet. We need this to make it all work.
	
	public void Start() {
		// The delay is drawn once, so every cycle of this object pauses for the same time.
		if( isDelayNeeded )
			animationCycleDelay = Random.Range( animationCycleDelayMin, animationCycleDelayMax );
		else
			animationCycleDelay = 0;
		
		totalTiles = uvAnimationTileX * uvAnimationTileY;
	}
	
	public void Update ()
	{   if( doAnimCycle )
		{	cycleTime += Time.deltaTime;
			animate( cycleTime );	}
	} 
	
	public void animate( float _cycleTime ) {
		index = (int)(_cycleTime * framesPerSecond);
		index = index % (uvAnimationTileX * uvAnimationTileY); 	//The index is uvAnimationTileX multiplied with uvAnimationTileY
															//You need this so that unity jumps to the next X or Y position after it is finished.
		size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY); //uvAnimationTileX and ...Y are the values above
														//This are the new coordinates the material uses (between 0-1)
		uIndex = index % uvAnimationTileX; 						// Here you are telling unity at what index it should jump next.
		vIndex = index / uvAnimationTileX;
 
		offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y); //This is the final point we are changing in the script.
		//Now we get to the point where all that we did until now gets executed.
		renderer.material.SetTextureOffset ("_MainTex", offset);  //This changes the position of the mesh's material and therefore
		renderer.material.SetTextureScale ("_MainTex", size); 	// animates our object!
		
		
		// On the last tile, the offset returns to tile 0 (top-left) and updates stop until
		// reactiveAnim restarts them.
		if( index >= ( totalTiles - 1 ) ) 
		{	renderer.material.SetTextureOffset("_MainTex", new Vector2( 0, (1.0f - size.y) ) );
			doAnimCycle = false;
			StartCoroutine( reactiveAnim() );	}
	}
	
	public IEnumerator reactiveAnim() {
		yield return new WaitForSeconds( animationCycleDelay );
		// cycleTime is zeroed before doAnimCycle is set, so the next cycle begins at tile 0.
		cycleTime = 0;
		doAnimCycle = true;
	}
}
