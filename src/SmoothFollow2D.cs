/*
 * Each frame moves the camera by the world offset between the target and viewport point (0.4,
 * 0.43), pinning the target there; without a target it stays put.
 */
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour {
	public Transform target;
	Vector3 velocity = Vector3.zero;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (target) {
			var point = GetComponent<Camera>().WorldToViewportPoint(target.position);
			var delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.4f, 0.43f, point.z));
			var destination = transform.position + delta;
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, 0f);
		}
	}
}
