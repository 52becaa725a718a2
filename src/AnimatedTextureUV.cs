using UnityEngine;

/// <summary>
/// Loops a sprite sheet from the top-left tile, row by row. For example, on a 4×2 sheet index 5
/// gives u = 1, v = 1, size (0.25, 0.5) and offset (0.25, 0).
/// </summary>
[System.Serializable]
public class AnimatedTextureUV : MonoBehaviour
{
	public int uvAnimationTileX; 				//Here you can place the number of columns of your sheet.
	public int uvAnimationTileY;				//Here you can place the number of rows of your sheet.
	public float framesPerSecond = 10.0f; 			//Here you can adjust the speed of the animation.
						
	private int index;				//DONT CHANGE! This is NOT the speed of the animation. Just an internal calculation!
	private Vector2 size;  
	private float uIndex;			//This and...
	private float vIndex;			//...This are used to set the position of the animation on the sheet before every cycle.
	private Vector2 offset;			//This is where is exactly placed on the sheet. We need this to make it all work.
	
	public void Update () {
		
		// The frame comes from Time.time, so objects with the same settings stay in step. Both
		// tile counts must be non-zero, or the integer modulo throws.
		index = (int)(Time.time*framesPerSecond);
		index = index % (uvAnimationTileX * uvAnimationTileY); 	//The index is uvAnimationTileX multiplied with uvAnimationTileY
															//You need this so that unity jumps to the next X or Y position after it is finished.
		size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY); //uvAnimationTileX and ...Y are the values above
														//This are the new coordinates the material uses (between 0-1)
		uIndex = index % uvAnimationTileX; 						// Here you are telling unity at what index it should jump next.
		// Integer division gives the row, counted downward from the top.
		vIndex = index / uvAnimationTileX;
 
		offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y); //This is the final point we are changing in the script.
		//Now we get to the point where all that we did until now gets executed.
		renderer.material.SetTextureOffset ("_MainTex", offset);  //This changes the position of the mesh's material and therefore
		renderer.material.SetTextureScale ("_MainTex", size); 	// animates our object!
		
	}
}
