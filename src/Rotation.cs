using UnityEngine;


public class Rotation : MonoBehaviour
{
	

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0f,0f,5f));
		
		// A far target angle with linear easing gives a steady one-way spin.
		iTween.RotateTo(gameObject, iTween.Hash("z",-15000f ,"speed",20f, "easeType", iTween.EaseType.linear));
				
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
}
