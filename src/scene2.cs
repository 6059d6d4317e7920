/*
 * Runs the rock-breaking level as a chain of steps sharing GameManager.count, the number of the
 * current rock. The player drives to a stop trigger (step2) and presses jeck to lower the handle
 * (jeck_down, then step5). The box's trigger fades the rock and calls step6, which raises the
 * handle and ends in step8. step8 either restarts at step1 with the next count or, once Update has
 * seen all four rocks faded, shows the next button leading to scene3.
 */
using UnityEngine;
using System.Timers;
public class scene2 : MonoBehaviour {
	bool levelDone;
	void Start(){
		TsAdsManager.InitializeAdmobInterstitial();
		GameManager.Instance.count=0;
		GameManager.Instance.p3 =true;
		// p3 true means rocks remain; Update sets it false when all four are gone.
		step1 ();
	
		
	}
	void step1 () {
		// count selects the z, smoke, rock, greet, task and pr objects for this round, from 1 for
		// the first rock up to 4.
		GameManager.Instance.count++;
		GameObject.Find("right").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("left").GetComponent<tk2dButton>().enabled=true;
		
		GameObject.Find("right").GetComponent<Animator>().enabled=true;
		GameObject.Find("left").GetComponent<Animator>().enabled=true;
		
	
    }
 
	 public  void step2()
	{
		
		GameObject.Find("right").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("left").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("right").GetComponent<Animator>().enabled=false;
		GameObject.Find("left").GetComponent<Animator>().enabled=false;
		GameObject.Find("jeck").GetComponent<tk2dButton>().enabled=true; 
	GameObject.Find("jeck").GetComponent<Animator>().enabled=true;
		
		
	
	}
	void jeck_down(){
		// Disables this round's z collider before the handle tilts to 15 degrees; step5 runs when
		// the rotation finishes.
		GameObject.Find("z"+GameManager.Instance.count).GetComponent<BoxCollider2D>().enabled=false;;
		iTween.RotateTo(GameObject.Find("handle"),iTween.Hash("z",15f,"speed",10f,"easetype",iTween.EaseType.linear,"oncomplete","step5","oncompletetarget",gameObject));
			GameObject.Find("jeck").GetComponent<tk2dButton>().enabled=false;; 
			GameObject.Find("jeck").GetComponent<Animator>().enabled=false;
		}
		void step5(){
			GameObject.Find("smoke"+GameManager.Instance.count).GetComponent<ParticleSystem>().Play();
		GameObject.Find("dust").GetComponent<ParticleSystem>().Play();
		GameObject.Find("eng2").GetComponent<AudioSource>().Play();
		// The cutter is reset to a fixed local position before the shake and again in step6, so
		// the looping shake doesn't leave it displaced.
		GameObject.Find("cuter").transform.localPosition = new Vector3(1.674f,-1.638f);
	iTween.ShakePosition(GameObject.Find("cuter"), iTween.Hash("x",9e-06f,"y",0.05f,"time",1f,"delay",0.5f,"loopType",iTween.LoopType.loop, 
    "oncomplete",string.Empty,
		"oncompletetarget",gameObject));
			} 
  
	
	 public  void step6()
	{
		GameObject.Find("cuter").transform.localPosition = new Vector3(1.674f,-1.638f);
		GameObject.Find("smoke"+GameManager.Instance.count).GetComponent<ParticleSystem>().Stop();
		GameObject.Find("dust").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("eng2").GetComponent<AudioSource>().Stop();
		GameObject.Find("greet"+GameManager.Instance.count).GetComponent<AudioSource>().Play();
	GameObject.Find("task"+GameManager.Instance.count).GetComponent<AudioSource>().Play();
	GameObject.Find("pr"+GameManager.Instance.count).GetComponent<ParticleSystem>().Play();
	// Stopping the tween ends the looping shake, which has no end of its own.
	iTween.Stop(GameObject.Find("cuter"));
		
		iTween.RotateTo(GameObject.Find("handle"),iTween.Hash("z",0f,"speed",10f,"easetype",iTween.EaseType.linear,"oncomplete","step8","oncompletetarget",gameObject));
		
		
		
		
	}
	 public  void step8()
	{
		// While p3 is still true, more rocks remain and the next round starts after 0.5 s.
		if(!GameManager.Instance.p3){
		// After the last rock both Update and the handle's lift call step8; only the first finishes.
		if(levelDone) return;
		levelDone=true;
		Debug.Log("step8");
		GameObject.Find("jeck").GetComponent<tk2dButton>().enabled=false;; 
			GameObject.Find("jeck").GetComponent<Animator>().enabled=false;
		GameObject.Find("right").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("right").GetComponent<Animator>().enabled=false;
		GameObject.Find("left").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("left").GetComponent<Animator>().enabled=false;
		
		
		Invoke ("loadscene", 0.5f);}
		else{Invoke ("step1", 0.5f);}
	}
	
	
	void loadscene()
	{
		
		GameObject.Find("eng").GetComponent<AudioSource>().Stop();
		GameObject.Find("greet9").GetComponent<AudioSource>().Play();
	GameObject.Find("task9").GetComponent<AudioSource>().Play();
	GameObject.Find("pr9").GetComponent<ParticleSystem>().Play();
	GameObject.Find("pr8").GetComponent<ParticleSystem>().Play();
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
			Application.LoadLevel("scene3");
			}	// Update is called once per frame
	 
	void Update () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
		// All four rocks must exist and be active, since GameObject.Find skips inactive objects.
		// Because the checks are nested, this passes only when every rock's alpha is zero or
		// below.
		if (GameObject.Find("rock1").GetComponent<tk2dSprite>().color.a<=0){
			if(GameObject.Find("rock2").GetComponent<tk2dSprite>().color.a<=0){
				if(GameObject.Find("rock3").GetComponent<tk2dSprite>().color.a<=0){
			  	  if(GameObject.Find("rock4").GetComponent<tk2dSprite>().color.a<=0){
				if(GameManager.Instance.p3){
	GameManager.Instance.p3 =false;
	// The call goes through the object named scene2, so this component's object must carry that
	// name; colider looks it up the same way.
	GameObject.Find("scene2").GetComponent<scene2>().step8();
	}	
	}
	}
	}
	}
	}
}
