using UnityEngine;


public class loprot : MonoBehaviour
{
	

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0f,0f,0));
		
		// Turns linearly to 1080 degrees at speed 90 and restarts each loop.
		iTween.RotateTo(gameObject, iTween.Hash("z",1080f ,"loopType", iTween.LoopType.loop,"speed",90f, "easeType", iTween.EaseType.linear));
				
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
}
