/*
 * Runs a driving-only level. Start resets the shared counters and enables the left and right
 * controls. When the truck reaches the finish trigger, step8 disables them and half a second later
 * shows the pulsing next button. Tapping next unlocks level 2 and returns to the level select in
 * scene1.
 */
using UnityEngine;
using System.Timers;
public class scene11 : MonoBehaviour {
	void Start(){
		
		GameManager.Instance.count=0;
		GameManager.Instance.counting=0;
		GameManager.Instance.counters=0;
		GameManager.Instance.p3 =true;
		
		step1 ();
	
		
	}
	void step1 () {
		GameManager.Instance.count++;
		GameObject.Find("right").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("left").GetComponent<tk2dButton>().enabled=true;
		
		GameObject.Find("right").GetComponent<Animator>().enabled=true;
		GameObject.Find("left").GetComponent<Animator>().enabled=true;
		
	
    }
 
	 public  void step8()
	{
		
		Debug.Log("step8");
		
		GameObject.Find("right").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("right").GetComponent<Animator>().enabled=false;
		GameObject.Find("left").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("left").GetComponent<Animator>().enabled=false;
		
		
		Invoke ("loadscene", 0.5f);
	}
	
	
	void loadscene()
	{
		// The engine sound started by the drive buttons is stopped before the prompt appears.
		GameObject.Find("eng").GetComponent<AudioSource>().Stop();
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255,255,255,255);
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.07f,"y",1.07f,
    "loopType",iTween.LoopType.loop, 
    "oncomplete",string.Empty,
		"oncompletetarget",gameObject));
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		}
		void nxt_btn()
		{
			GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
			// Only a flag of 0 is set to 1; other stored values are left alone.
			if(PlayerPrefs.GetInt("level2_saves")==0){
				PlayerPrefs.SetInt("level2_saves", 1);
				}
			Application.LoadLevel("scene1");
			}	// Update is called once per frame

	void Update () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
