/*
 * Pulses this object's material grey each frame: brightness runs from 0.3 to 1.0 and back, and
 * alpha is left unchanged.
 */
using UnityEngine;

[System.Serializable]
public class selectionCircle : MonoBehaviour {


	public virtual void Start () {
		
	}

	public virtual void Update () { animateFrame(); }
	
	public virtual void animateFrame(){
		float selColor = 0.3F + Mathf.PingPong (Time.time * 1.1f, 0.7F);
		Color frameColor = renderer.material.color;
		frameColor.r = selColor;
		frameColor.g = selColor;
		frameColor.b = selColor;
		renderer.material.color = frameColor;
	}
}
