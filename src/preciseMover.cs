/*
 * Steers this object toward the victim each frame, turning first and then moving, and destroys the
 * object once it is close enough. With smoothFollow it turns gradually and moves along its own
 * forward axis; otherwise it faces the victim and steps straight at it.
 */
using UnityEngine;

[System.Serializable]
public class preciseMover : MonoBehaviour {

	private float speed=1.5f;
	private float minDistanceToExplode=.5f;
	public GameObject victim;

	public  bool smoothFollow=true;
	private float turnSpeed;

	private float xVelocity;
	private float zVelocity;

	private bool isDead;

	
	//Path
	public Transform motherHolder;
	private Transform[] waypoints;
	
	private Vector3 moveDirection;

	public virtual void Awake(){
		// Collects motherHolder's direct children into waypoints, in hierarchy order.
		waypoints = new Transform[motherHolder.childCount];
		int count = 0;
		foreach (Transform child in motherHolder){
			waypoints[count] = child;
			count ++;
		}
	}

	public virtual void Start () {
		turnSpeed=2;
		isDead = false;
	}
	
	public virtual void Update () {
		lookAtVictim();
		followVictim();
	
		// The squared distance is compared with 0.5, so the trigger distance is about 0.71 units;
		// isDead stops explode from running a second time.
		if(((transform.position - victim.transform.position).sqrMagnitude <= minDistanceToExplode) && !isDead){
			isDead = true;
			explode();
		}
	}
	
	public virtual void followVictim(){
		if(smoothFollow){
			transform.Translate(Vector3.forward * Time.deltaTime * speed);
		}else{
			moveDirection = victim.transform.position-transform.position;
			moveDirection=moveDirection.normalized * Time.deltaTime * speed;
			transform.position=transform.position+moveDirection;
		}
	}

	public virtual void lookAtVictim(){
		if(smoothFollow){
			Quaternion rotation=Quaternion.LookRotation(victim.transform.position-transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * turnSpeed);
		}else{transform.LookAt(victim.transform);}
	}

	public virtual void explode(){ Destroy(gameObject); }
}
