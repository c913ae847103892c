/*
 * Shrapnel that removes itself after two seconds, or on touching an object tagged Player or
 * Terrain, spawning an explosion on impact; a Player hit also calls TakeHit on that player's
 * PlayerControl.
 */
using UnityEngine;

public class ShrapnelControl : MonoBehaviour {
	float lifeTime = 2.0f;
	public GameObject explosion;
	private float timeElapsed = 0;
	Transform thisTransform;
	// Use this for initialization
	void Start () {
		thisTransform = transform;
	
	}
	
	// Update is called once per frame
	void Update () {
		timeElapsed += Time.deltaTime;
		if (timeElapsed > lifeTime) {
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			Destroy(gameObject);
			// Destroy takes effect at frame end, so the transform is still readable here.
			CreateExplosion();
			other.gameObject.GetComponent<PlayerControl>().TakeHit();
		}
		
		if (other.tag == "Terrain") {
			Destroy(gameObject);
			CreateExplosion();
		}
	}
	
	void CreateExplosion () {
		GameObject explode = (GameObject) Instantiate(explosion);
		explode.transform.position = new Vector3(thisTransform.position.x, thisTransform.position.y, thisTransform.position.z - 2);
	}
}
