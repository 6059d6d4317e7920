/*
 * When a tag4 object enters the handle's trigger, it is counted, reparented onto the handle and
 * drawn at sorting order 4. The greet, task and pr objects numbered by the new count then play.
 */
using UnityEngine;
public class jcolider6 : MonoBehaviour {
	// Use this for initialization
	void Start () {}

	void OnTriggerExit(Collider other)
	{
		
		}
		void OnTriggerStay(Collider other)
		{
			}
    void OnTriggerEnter(Collider other)
	{
		Debug.Log("loging");
		
		if(gameObject.name=="handle"&&other.tag=="tag4")
		{
			GameManager.Instance.counting++;
			other.gameObject.transform.parent=GameObject.Find("handle").transform;
		other.gameObject.GetComponent<tk2dSprite>().SortingOrder=4;
		// Disabling the collider keeps the same object from being counted twice.
		other.gameObject.GetComponent<BoxCollider>().enabled = false;
		
		
       GameObject.Find("greet"+GameManager.Instance.counting).GetComponent<AudioSource>().Play();
	GameObject.Find("task"+GameManager.Instance.counting).GetComponent<AudioSource>().Play();
	GameObject.Find("pr"+GameManager.Instance.counting).GetComponent<ParticleSystem>().Play();
		}
		
		}
	// Update is called once per frame
	void Update () {
	}
}
