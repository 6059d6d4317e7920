/*
 * Scrolls the main texture horizontally over time, starts two named particle systems, and restores
 * the texture offset when disabled.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {
	
	public float speed;
	
	private Vector2 savedOffset;
	
	void Start () {
		// Saved so that OnDisable can put back the offset the shared material had at start.
		savedOffset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder=50;
	    GameObject.Find("collision").GetComponent<ParticleSystem>().Play();

		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder=50;
	    GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}
	void Update () {
		// Wraps into the range 0 to 1. With speed 0.1 at 12 s, 1.2 becomes 0.2.
		float x =  Mathf.Repeat (Time.time * speed, 1);
		   
		Debug.Log("X1 :" +x);
		Vector2 offset = new Vector2 (x,0);
		// sharedMaterial changes every renderer that uses this material, not just this one.
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}
	
	void OnDisable () {
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
