/*
 * Animates a prize that shows the static point value, slides toward a fixed spot, grows, fades and
 * removes itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class starPrize : MonoBehaviour {


	private Vector3 destination = new Vector3(0,1,1.3f);
	
	private Vector3 startingPos;
	private float startTime;
	public GameObject child3DText;
	
	public static int point;
	
	public virtual void Start(){
		startingPos = transform.position;
		startTime = Time.time;
		child3DText.GetComponent<TextMesh>().text = point.ToString();
	}
	
	public virtual void Update()
	{
		StartCoroutine(animatePrize());
		
		// Caps the x and z scale at 3.3 after the coroutine has grown it.
		if(transform.localScale.x > 3.3f){
			Vector3 scale = transform.localScale;
			scale.x = 3.3f;
			scale.z = 3.3f;
			transform.localScale = scale;
		}
	}
	
	public virtual IEnumerator animatePrize(){
		Vector3 pos = transform.position;
		// SmoothStep clamps its third argument to 0..1, so x and z reach the destination one
		// second after Start; y is left as it is.
		pos.x = Mathf.SmoothStep(startingPos.x, destination.x, Time.time - startTime);
		pos.z = Mathf.SmoothStep(startingPos.z, destination.z, Time.time - startTime);
		transform.position = pos;
		
		if(Vector3.Distance(transform.position,destination) < 2.5f){
			Vector3 scale = transform.localScale;
			scale.x += Time.deltaTime * 5;
			scale.z += Time.deltaTime * 5;
			transform.localScale = scale;
			
			// Update starts another copy of this coroutine every frame, so each fade step and
			// Destroy call comes from a copy started 1.5 seconds earlier.
			yield return new WaitForSeconds(1.5f);
			
			Color matFader = renderer.material.color;
			matFader.a -= 1.5f * Time.deltaTime;
			renderer.material.color = matFader;
			Color _3dMatFader = child3DText.renderer.material.color;
			_3dMatFader.a -= 1.5f * Time.deltaTime;
			child3DText.renderer.material.color = _3dMatFader;
			Destroy(gameObject, 0.5f);
		}

	}
}
