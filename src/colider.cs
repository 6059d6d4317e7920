/*
 * Trigger handlers that move the scene2 sequence on. A truck entering a tag5 trigger brakes and
 * starts step2, and the box fades the current rock, then calls step6.
 */
using UnityEngine;
public class colider : MonoBehaviour {
	// Use this for initialization
	void Start () {}

	void OnTriggerExit(Collider other)
	{
		
		}
		void OnTriggerStay(Collider other)
		{
			if(gameObject.name=="box"&&other.tag=="tag4")
		{
			// Each stay call lowers alpha by 0.002, so a full rock takes about 500 calls. Once
			// alpha drops below zero, the other object's collider is disabled and step6 runs.
			if(GameObject.Find("rock"+GameManager.Instance.count).GetComponent<tk2dSprite>().color.a>=0)
		{
				
       GameObject.Find("rock"+GameManager.Instance.count).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("rock"+GameManager.Instance.count).GetComponent<tk2dSprite>().color.a-0.002F);
			}
				
				else{
					Debug.Log("else");
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
					
		GameObject.Find("scene2").GetComponent<scene2>().step6();
					
					}
		
		}
		
			}
    void OnTriggerEnter2D(Collider2D other)
	{
		
		
		if(gameObject.tag=="tag5"&&other.transform.name=="crane")
		{
			
			GameObject.Find("crane").GetComponent<TruckDumper>().BreakBtn();
		GameObject.Find("scene2").GetComponent<scene2>().step2();
		
		
       
		}
		
		}
	// Update is called once per frame
	void Update () {
	}
}
