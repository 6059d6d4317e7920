/*
 * When crane enters this tag5 trigger, the truck brakes, the trigger disables itself so it fires
 * only once, and scene11 moves to step8.
 */
using UnityEngine;
public class jcolider7 : MonoBehaviour {
	 private int counter;
	// Use this for initialization
	void Start () {}

	void OnTriggerExit(Collider other)
	{
		
		}
		void OnTriggerStay(Collider other)
		{
			}
    void OnTriggerEnter2D(Collider2D other)
	{
		
		
		if(gameObject.tag=="tag5"&&other.transform.name=="crane")
		{
			
			GameObject.Find("crane").GetComponent<TruckDumper>().BreakBtn();
		
		gameObject.GetComponent<BoxCollider2D>().enabled=false;
		
		
       GameObject.Find("scene11").GetComponent<scene11>().step8();
		}
		
		}
	// Update is called once per frame
	void Update () {
	}
}
