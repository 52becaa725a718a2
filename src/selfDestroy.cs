/*
 * Destroys its own object 1.5 seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class selfDestroy : MonoBehaviour {

	private float delay = 1.5f; //time to destroy

	public virtual void Start(){ Destroy(gameObject, delay); }
}
