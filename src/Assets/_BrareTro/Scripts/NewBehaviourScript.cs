using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Spins around its own vertical axis at 50 degrees per second, whatever the frame rate.
		transform.RotateAround (transform.position,Vector3.up,50f*Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
		transform.RotateAround (transform.position,Vector3.up,50f*Time.deltaTime);
	}
}
