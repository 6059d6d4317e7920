/*
 * Runs the level-select screen. Start shows an interstitial and, for levels 2 to 4, reads each
 * PlayerPrefs unlock flag to show either a lock or an open, animated button. step1 then loads the
 * tapped level's scene. Update forces landscape, clears the p1 to p3 flags each frame and returns
 * to mainmenu on Escape.
 */
using UnityEngine;
using UnityEngine.UI;
public class scene1 : MonoBehaviour {
	 private int count;
private bool levelChosen;
/// <summary>
/// PlayerPrefs keys holding each level's unlock flag; a stored 1 opens the level.
/// </summary>
public const string level2_saves = "level2_saves";
public const string level3_saves = "level3_saves";
public const string level4_saves = "level4_saves";
	// Use this for initialization
	void Start () { TsAdsManager.ShowAdmobInterstitial();
// Level 1 is never locked, and its animator is always started.
GameObject.Find("h1").GetComponent<Animator>().enabled = true;
// A missing key reads as 0, so a level stays locked until some scene stores 1. Any other value
// leaves the lock and button as set up in the scene.
if(PlayerPrefs.GetInt(level2_saves) == 0){ 
GameObject.Find("l2").GetComponent<Image>().color = new Color(1f,1f,1f,1);
GameObject.Find("t2").GetComponent<Button>().enabled = false;
}else if(PlayerPrefs.GetInt(level2_saves) == 1){ 
GameObject.Find("l2").GetComponent<Image>().color = new Color(1f,1f,1f,0);
GameObject.Find("t2").GetComponent<Button>().enabled = true;
GameObject.Find("h2").GetComponent<Animator>().enabled = true;
GameObject.Find("Smoke2").GetComponent<ParticleSystem>().Play();
}
if(PlayerPrefs.GetInt(level3_saves) == 0){ 
GameObject.Find("l3").GetComponent<Image>().color = new Color(1f,1f,1f,1);
GameObject.Find("t3").GetComponent<Button>().enabled = false;
}else if(PlayerPrefs.GetInt(level3_saves) == 1){ 
GameObject.Find("l3").GetComponent<Image>().color = new Color(1f,1f,1f,0);
GameObject.Find("t3").GetComponent<Button>().enabled = true;
GameObject.Find("h3").GetComponent<Animator>().enabled = true;
GameObject.Find("Smoke3").GetComponent<ParticleSystem>().Play();
}
if(PlayerPrefs.GetInt(level4_saves) == 0){ 
GameObject.Find("l4").GetComponent<Image>().color = new Color(1f,1f,1f,1);
GameObject.Find("t4").GetComponent<Button>().enabled = false;
}else if(PlayerPrefs.GetInt(level4_saves) == 1){ 
GameObject.Find("l4").GetComponent<Image>().color = new Color(1f,1f,1f,0);
GameObject.Find("t4").GetComponent<Button>().enabled = true;
GameObject.Find("h4").GetComponent<Animator>().enabled = true;
GameObject.Find("Smoke4").GetComponent<ParticleSystem>().Play();
}
	
	
	}
    /// <summary>
    /// Called by the level buttons with the level number, 1 to 4. levelChosen is never reset in
    /// this object, so only the first tap loads a scene; further taps before the load are ignored.
    /// </summary>
    public void step1(int level)
     {
         if (!levelChosen)
         {
             levelChosen = true;
             // Level numbers map to scenes as 1 to scene2, 2 to scene10, 3 to scene7 and 4 to
             // scene8. Any other number loads nothing but still leaves levelChosen set.
             GameManager.Instance.lv = level;
        Debug.Log("lv" + GameManager.Instance.lv);
        if (GameManager.Instance.lv == 1)
        {
            GameManager.Instance.lv = 1;
            Debug.Log("test1");
			// Each branch disables the tapped button and every lower one before loading.
			GameObject.Find("t1").GetComponent<Button>().enabled = false;
            GameObject.Find("click").GetComponent<AudioSource>().Play();
           	    Application.LoadLevel("scene2");
        }
         if (GameManager.Instance.lv == 2)
        {
            GameManager.Instance.lv = 2;
            Debug.Log("test2");
			GameObject.Find("t2").GetComponent<Button>().enabled = false;
			GameObject.Find("t1").GetComponent<Button>().enabled = false;
            GameObject.Find("click").GetComponent<AudioSource>().Play();
           	    Application.LoadLevel("scene10");
        }
         if (GameManager.Instance.lv == 3)
        {
            GameManager.Instance.lv = 3;
            GameObject.Find("click").GetComponent<AudioSource>().Play();
			
            Debug.Log("test3");
            Debug.Log(GameManager.Instance.lv);
			GameObject.Find("t3").GetComponent<Button>().enabled = false;
			GameObject.Find("t2").GetComponent<Button>().enabled = false;
			GameObject.Find("t1").GetComponent<Button>().enabled = false;
            Application.LoadLevel("scene7");
        }
        if (GameManager.Instance.lv == 4)
        {
            GameManager.Instance.lv = 4;
            GameObject.Find("click").GetComponent<AudioSource>().Play();
			
            Debug.Log("test4");
            Debug.Log(GameManager.Instance.lv);
			GameObject.Find("t4").GetComponent<Button>().enabled = false;
			GameObject.Find("t3").GetComponent<Button>().enabled = false;
			GameObject.Find("t2").GetComponent<Button>().enabled = false;
			GameObject.Find("t1").GetComponent<Button>().enabled = false;
            Application.LoadLevel("scene8");
        }
		
		}
		
		}
		 void Update () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // p1 to p3 are cleared every frame while this screen is open; scene2 and scene11 set p3
        // again in their own Start.
        GameManager.Instance.p1 = false;
        GameManager.Instance.p2 = false;
        GameManager.Instance.p3 = false;
        
     // Escape is read on key release and loads mainmenu.
     if(Input.GetKeyUp(KeyCode.Escape))
        {
            
           
            {
               
                Application.LoadLevel("mainmenu");
               Debug.Log("mainmenu");
            }
        }
	
		
	}
	}
