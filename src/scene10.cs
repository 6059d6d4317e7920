/*
 * Plays a short scripted scene. The end object slides in, the player taps base1 to send it into
 * place, end slides out, and a pulsing next button appears that loads scene4. The steps are
 * chained by iTween oncomplete callbacks named as strings on this object, so renaming step2, step3
 * or loadscene breaks the chain.
 */
using UnityEngine;

public class scene10 : MonoBehaviour {

	// Use this for initialization
	void Start () { TsAdsManager.InitializeAdmobInterstitial();
		step1();
	
	}
	void step1()
	{
		iTween.MoveTo(GameObject.Find("end"),iTween.Hash("x",-0.56f,"y",0.4f,"time",2.003f,"easeType",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
			}
	void step2()
	{
		GameObject.Find("base1").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1);
		}
	void base_btn()
	{
		GameObject.Find("base1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		// Unparenting first lets the tween move base1 on its own, free of its former parent.
		GameObject.Find("base1").transform.parent=null;
		iTween.MoveTo(GameObject.Find("base1"),iTween.Hash("x",0.1607f,"y",-1.55f,"time",2.003f,"easeType",iTween.EaseType.linear,"oncomplete","step3","oncompletetarget",gameObject));
		GameObject.Find("greet6").GetComponent<AudioSource>().Play();
	GameObject.Find("task6").GetComponent<AudioSource>().Play();
	GameObject.Find("pr6").GetComponent<ParticleSystem>().Play();
		}
	void step3()
	{
		iTween.MoveTo(GameObject.Find("end"),iTween.Hash("x",-0.56f,"y",6.35f,"time",2.003f,"easeType",iTween.EaseType.linear,"oncomplete","loadscene","oncompletetarget",gameObject));
		
		
		
		// snd wraps back to 1 once it passes 9.
		if(GameManager.Instance.snd>9)
		{
			GameManager.Instance.snd=1;
			
	} 
	
	GameObject.Find("greet9").GetComponent<AudioSource>().Play();
	GameObject.Find("task9").GetComponent<AudioSource>().Play();
	GameObject.Find("pr9").GetComponent<ParticleSystem>().Play();
	GameObject.Find("pr8").GetComponent<ParticleSystem>().Play();

	}
	void loadscene()
	{
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255,255,255,255);
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.07f,"y",1.07f,
    "loopType",iTween.LoopType.loop, 
    "oncomplete",string.Empty,
		"oncompletetarget",gameObject));
		// The button is enabled only after the prompt appears, so next can't be tapped early.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		}
		void nxt_btn()
		{
			GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
			Application.LoadLevel("scene4");
			}	// Update is called once per frame
	void Update () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
