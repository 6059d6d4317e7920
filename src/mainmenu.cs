/*
 * Runs the main menu by animating the title and train and pulsing the play and rate-us buttons.
 * Escape slides a quit dialog in and disables the buttons. Noo slides it out and re-enables them,
 * and Yess quits. loadscene starts a loading bar that Update grows until it is full, then loads
 * scene1.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	private bool isLoading;

	public GameObject fill;

	void Awake()
    {
		// A clip width of 0 makes the fill sprite start empty; Update widens it while loading.
		fill.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 0, 1);
		isLoading = false;
    }

	void Start()
	{
		iTween.MoveTo(GameObject.Find("txt"), iTween.Hash("x", 1.80097f, "y", 1.3419f, "easetype", iTween.EaseType.easeOutElastic,
			"oncomplete", "", "oncompletetarget", gameObject));

		// The train moves linearly to (-8.55, -0.88) after a 2-second delay and restarts from its
		// start point on each loop.
		iTween.MoveTo(GameObject.Find("train"), iTween.Hash("x", -8.55f, "y", -0.88f, "time", 20f, "speed", 1f, "delay", 2f, "easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.loop, "oncomplete", "", "oncompletetarget", gameObject));

		step4();
	}

	void step4()
	{
		GameObject.Find ("play").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("rateus").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

		GameObject.Find ("rateus").GetComponent<tk2dButton> ().enabled=true;
		GameObject.Find ("play").GetComponent<tk2dButton> ().enabled=true;

		// Both buttons grow to 1.2 over half a second after a half-second delay, and the loop
		// repeats from the start size.
		iTween.ScaleTo (GameObject.Find ("rateus"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.5f, "delay", 0.5f, "loopType", iTween.LoopType.loop, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("play"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.5f, "delay", 0.5f, "loopType", iTween.LoopType.loop, "oncomplete", "", "oncompletetarget", gameObject));
	}

	void rate_us()
	{
		
		TsAdsManager.RateUs ();
	}
	void loadscene()
	{
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled = false;
		// isLoading is set by a delayed Invoke, so the bar starts 0.1 s after the call.
		Invoke("pcl",0.1f);
	}
	void pcl()
	{
		isLoading=true;
	}
	public void Noo()
	{
		// Moving the dialog back to x 10.6 reverses the Escape slide to x 0.
		iTween.MoveTo(GameObject.Find("dialoge"), iTween.Hash("x", 10.6f, "y", -0f, "time", 1.5f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic,
		"oncomplete", "", "oncompletetarget", gameObject));
		
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled = true;
		
		
	}
	public void Yess()
	{
		Application.Quit();
	}
	
	// Update is called once per frame
	void Update()
	{



		if (Input.GetKeyUp(KeyCode.Escape))
		{
			
			iTween.MoveTo(GameObject.Find("dialoge"), iTween.Hash("x", 0f, "y", -0f, "time", 1.5f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic,
		
			"oncomplete", "", "oncompletetarget", gameObject));
			GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("rateus").GetComponent<tk2dButton>().enabled = false;
		}
		// The orientation is reassigned on every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		if (isLoading)
		{
			// These orders put fill above bar and bar above bg1, with icon and lod higher still.
			GameObject.Find("fill").GetComponent<tk2dClippedSprite>().SortingOrder = 103;
            GameObject.Find("bg1").GetComponent<tk2dSprite>().SortingOrder = 101;
            GameObject.Find("bar").GetComponent<tk2dSprite>().SortingOrder = 102;
            GameObject.Find("lod").GetComponent<tk2dSprite>().SortingOrder = 152;
            GameObject.Find("icon").GetComponent<tk2dSprite>().SortingOrder = 151;
            // The width grows by 0.3 per second, so from 0 it passes 1 after about 3.3 seconds,
            // and the next frame takes the else branch.
            if (fill.GetComponent<tk2dClippedSprite>().ClipRect.width <= 1)
			{
                fill.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, (fill.GetComponent<tk2dClippedSprite>().ClipRect.width + (0.3f) * Time.deltaTime), 1);
            }
			else
			{
				isLoading = false;
				GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("rateus").GetComponent<tk2dButton>().enabled = false;
				Application.LoadLevel("scene1");

			}
		}
	}
}
