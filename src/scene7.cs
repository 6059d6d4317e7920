/*
 * Runs one scripted scene in order. The player first drives truck1 with the right and left buttons
 * until six sprites named r1 to r6 have faded out. truck2 then arrives, is jacked up and driven
 * off, items 1 to 12 are brought in one at a time with drag components attached, and a next button
 * finally loads scene1. Control passes from step to step mostly through iTween oncomplete
 * callbacks and Invoke calls, both of which name the target method by string, so renaming a step
 * method breaks the chain. GameManager.Instance holds the shared state: p1 and p2 switch on camera
 * follow in Update, p3 guards the one-time hand-off to step5, and count selects the current
 * item{count} object.
 */
using UnityEngine;

public class scene7 : MonoBehaviour {
	
		private void Start(){
			  TsAdsManager.InitializeAdmobInterstitial();
			
			
			// p3 stays true until Update sees all six r sprites at zero alpha; that check clears
			// it so the hand-off to step5 runs only once.
			GameManager.Instance.p3=true;
			// step1 runs only when this drive-in tween reaches x 7.74, because step1 is named in
			// oncomplete with this object as its target.
			iTween.MoveTo(GameObject.Find("truck1"),iTween.Hash("x",7.74f,"y",-.3692f,"speed",5f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tire1"),iTween.Hash("z",1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tire2"),iTween.Hash("z",1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		}
		
		/// <summary>
		/// Stops the drive-in and gives control to the player. The arrow buttons are enabled and
		/// set pulsing, and btn1 is parented to the camera so it stays on screen while the camera
		/// pans.
		/// </summary>
		private void step1(){
			iTween.Stop(GameObject.Find("truck1"));
			iTween.Stop(GameObject.Find("tire1"));
			iTween.Stop(GameObject.Find("tire2"));
			iTween.MoveTo(GameObject.Find("btn1"),iTween.Hash("x",8.25f,"y",-2.64f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			GameObject.Find("right").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("left").GetComponent<tk2dButton>().enabled = true;
			iTween.ScaleTo(GameObject.Find("right"),iTween.Hash("x",1.02f,"y",1.02f,"time",0.5f,"delay",0.5f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find("left"),iTween.Hash("x",1.02f,"y",1.02f,"time",0.5f,"delay",0.5f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
			
			GameObject.Find("btn1").transform.parent = GameObject.Find ("tk2dCamera").transform;
			// Setting p1 here, and not earlier, keeps Update from panning the camera during the
			// scripted drive-in.
			GameManager.Instance.p1=true;
		}
		
		/// <summary>
		/// Nothing in this class calls right_down or the other button handlers, so they are reached
		/// by name from outside. truck1 moves only while the button is held, because the matching
		/// _up handler stops every tween.
		/// </summary>
		private void right_down(){
			GameObject.Find("eng").GetComponent<AudioSource>().Play();
			// This tween has no oncomplete, so reaching the right end at x 7.74 does not advance
			// the scene; only the r-sprite check in Update does.
			iTween.MoveTo(GameObject.Find("truck1"),iTween.Hash("x",7.74f,"y",-.3692f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tire1"),iTween.Hash("z",-1024f,"speed",100f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tire2"),iTween.Hash("z",-1024f,"speed",100f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		}
		
		private void right_up(){
			iTween.Stop(GameObject.Find("truck1"));
			iTween.Stop(GameObject.Find("tire1"));
			iTween.Stop(GameObject.Find("tire2"));
		}
		
		private void left_down(){
			GameObject.Find("eng").GetComponent<AudioSource>().Play();
			// The left limit is x -7.01. The tires spin toward positive z here and toward negative
			// z in right_down, so the wheels turn with the direction of travel.
			iTween.MoveTo(GameObject.Find("truck1"),iTween.Hash("x",-7.01f,"y",-.3692f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tire1"),iTween.Hash("z",1024f,"speed",100f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tire2"),iTween.Hash("z",1024f,"speed",100f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		}
		
		private void left_up(){
			iTween.Stop(GameObject.Find("truck1"));
			iTween.Stop(GameObject.Find("tire1"));
			iTween.Stop(GameObject.Find("tire2"));
		}
		
		/// <summary>
		/// Update calls this once all r sprites are gone. It drives truck1 off the left edge to x
		/// -12.11, and step6 follows on arrival.
		/// </summary>
		public void step5(){
			Debug.Log("step5");
			iTween.MoveTo(GameObject.Find("truck1"),iTween.Hash("x",-12.11f,"y",-.3692f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","step6","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tire1"),iTween.Hash("z",1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tire2"),iTween.Hash("z",1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		}
		
		private void step6(){
			GameObject.Find("eng").GetComponent<AudioSource>().Stop();
			// Clearing p1 stops Update from moving the camera after truck1. Unparenting btn1
			// leaves it at its hidden spot instead of following the camera.
			GameManager.Instance.p1=false;
			GameObject.Find("btn1").transform.parent = null;
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-4.71f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.Stop(GameObject.Find("truck1"));
			iTween.Stop(GameObject.Find("tire1"));
			iTween.Stop(GameObject.Find("tire2"));
			Debug.Log("step6");
			
			// truck2 drives in to x -6.58, which brings in the jack phase through step7.
			iTween.MoveTo(GameObject.Find("truck2"),iTween.Hash("x",-6.58f,"y",-.42f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","step7","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tyre1"),iTween.Hash("z",-1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tyre2"),iTween.Hash("z",-1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			
		}
		
		/// <summary>
		/// Shows the jack button and sets it pulsing. The tyre spin stops because truck2 has
		/// arrived.
		/// </summary>
		private void step7(){
			iTween.MoveTo(GameObject.Find("jeckbtn"),iTween.Hash("x",-0.53f,"y",-2.7f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			GameObject.Find("jeckbtn").GetComponent<tk2dButton>().enabled = true;
			iTween.ScaleTo(GameObject.Find("jeckbtn"),iTween.Hash("x",1.02f,"y",1.02f,"time",0.5f,"delay",0.5f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
			iTween.Stop(GameObject.Find("tyre1"));
			iTween.Stop(GameObject.Find("tyre2"));
		}
		
		/// <summary>
		/// The button is disabled at once so a second tap cannot restart the 3-second jack
		/// rotation. step8 runs when the jack reaches z 42.
		/// </summary>
		private void jeckcall(){
			iTween.Pause(GameObject.Find("jeckbtn"));
			GameObject.Find("eng3").GetComponent<AudioSource>().Play();
			GameObject.Find("jeckbtn").GetComponent<tk2dButton>().enabled = false;
			iTween.RotateTo(GameObject.Find("jeck"),iTween.Hash("z",42f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","step8","oncompletetarget",gameObject));
			
			
			
		}
		/// <summary>
		/// Swaps the jack button for right2 at the same screen spot (-0.53, -2.7). right2 is
		/// parented to the camera, and DepthMask is parented to truck2 so it moves along with the
		/// truck.
		/// </summary>
		private void step8(){
			
			GameObject.Find("eng3").GetComponent<AudioSource>().Stop();
			GameObject.Find("stonep").GetComponent<ParticleSystem>().Play();
			iTween.MoveTo(GameObject.Find("jeckbtn"),iTween.Hash("x",-0.53f,"y",-3.83f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.MoveTo(GameObject.Find("right2"),iTween.Hash("x",-0.53f,"y",-2.7f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			GameObject.Find("right2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("right2").transform.parent = GameObject.Find("tk2dCamera").transform;
			GameObject.Find("DepthMask").transform.parent = GameObject.Find("truck2").transform;
			iTween.ScaleTo(GameObject.Find("right2"),iTween.Hash("x",1.02f,"y",1.02f,"time",0.5f,"delay",0.5f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
			// p2 switches on the truck2 camera follow in Update.
			GameManager.Instance.p2 = true;
		}
		
		private void right_down2(){
			GameObject.Find("eng2").GetComponent<AudioSource>().Play();
			// step9 fires only if truck2 actually reaches x 10.88. Releasing the button
			// (right_up2) stops the tween before it completes, so the player must hold until
			// arrival.
			iTween.MoveTo(GameObject.Find("truck2"),iTween.Hash("x",10.88f,"y",-.42f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","step9","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tyre1"),iTween.Hash("z",-1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tyre2"),iTween.Hash("z",-1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		}
		
		private void right_up2(){
			iTween.Stop(GameObject.Find("truck2"));
			iTween.Stop(GameObject.Find("tyre1"));
			iTween.Stop(GameObject.Find("tyre2"));
		}
		
		/// <summary>
		/// Hides and disables right2 and ends camera follow. truck2 then drives itself on to x
		/// 13.94, and step10 runs on arrival.
		/// </summary>
		private void step9(){
			iTween.MoveTo(GameObject.Find("right2"),iTween.Hash("x",3.6f,"y",-5.11f,"time",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			GameManager.Instance.p2=false;
			GameObject.Find("right2").GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo(GameObject.Find("truck2"),iTween.Hash("x",13.94f,"y",-.42f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","step10","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tyre1"),iTween.Hash("z",-1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("tyre2"),iTween.Hash("z",-1024f,"speed",300f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		}
		
		/// <summary>
		/// Lifts the rock sprites to sorting order 12 and starts the item sequence with count = 1.
		/// </summary>
		private void step10(){
			GameObject.Find("stonep").GetComponent<ParticleSystem>().Stop();			
			GameObject.Find("eng2").GetComponent<AudioSource>().Stop();
			GameObject.Find("rock1").GetComponent<tk2dSprite>().SortingOrder = 12;
			GameObject.Find("rock2").GetComponent<tk2dSprite>().SortingOrder = 12;
			GameObject.Find("rock3").GetComponent<tk2dSprite>().SortingOrder = 12;
			GameManager.Instance.count=1;
			Invoke("step11",0.01f);
			Debug.Log("step10");
		}
		
	    /// <summary>
	    /// Only counts 1 and 5 pan the camera: 1 pans left to x -4.71 and 5 pans right to x 4.71.
	    /// Any other count does nothing, which leaves the sequence stuck.
	    /// </summary>
	    private void step11(){
			if(GameManager.Instance.count == 1){
				
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-4.71f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","step12","oncompletetarget",gameObject));

			}
			if(GameManager.Instance.count == 5){
				
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.71f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","step12","oncompletetarget",gameObject));
			
			}
			
		}

		/// <summary>
		/// Items 1 to 4 land on the left view at x -6.87 and items 5 and up on the right view at x
		/// 4.19, matching the camera position step11 set.
		/// </summary>
		private void step12(){
			Debug.Log("step12b"+GameManager.Instance.count);
			if(GameManager.Instance.count<=4){
			iTween.MoveTo(GameObject.Find("item"+GameManager.Instance.count),iTween.Hash("x",-6.87f,"y",0.58f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step13","oncompletetarget",gameObject));
			}
			if(GameManager.Instance.count>=5){
				Debug.Log ("step12b");
				iTween.MoveTo(GameObject.Find("item"+GameManager.Instance.count),iTween.Hash("x",4.19f,"y",0.58f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step13","oncompletetarget",gameObject));
			}
			
		}

		/// <summary>
		/// Attaching drag7 only once the item has landed keeps it from being dragged mid-tween.
		/// </summary>
		private void step13(){
			
			GameObject.Find("item"+GameManager.Instance.count).AddComponent<drag7>();
		}
		
		/// <summary>
		/// Nothing in this class calls step14; it is public so other components can call it. Each
		/// call advances count. Counts 2–4 and 6–8 bring in the next item directly, 5 first pans
		/// the camera right, and 9 or more moves on to step15.
		/// </summary>
		public void step14(){
			 GameManager.Instance.count ++;
			if(GameManager.Instance.count<=4){
				Invoke("step12",0.5f);	
			}
			else if(GameManager.Instance.count ==5){
				Invoke("step11",0.5f);
			}
			else if(GameManager.Instance.count >=6 && GameManager.Instance.count<=8){
				Invoke("step12",0.5f);	
			}
			else{
			
				Invoke("step15",0.4f);
			}
			
		}
		
		/// <summary>
		/// With count 9 the camera pans left and step16 follows. With count 11 it pans right and
		/// chains to step12. step12's count ≥ 5 branch moves item11 to x 4.19, and step13 attaches
		/// drag7, which matches what step16 and step17 do. Other counts do nothing.
		/// </summary>
		public void step15(){
			Debug.Log("step15");
			if(GameManager.Instance.count == 9){
				
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-4.71f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","step16","oncompletetarget",gameObject));

			}
			if(GameManager.Instance.count == 11){
				
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.71f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","step12","oncompletetarget",gameObject));
			
			}
			
		}
		
		/// <summary>
		/// Same placement rule as step12, split at 10: items 9 and 10 land left and items 11 and 12
		/// land right.
		/// </summary>
		private void step16(){
			if(GameManager.Instance.count<=10){
			iTween.MoveTo(GameObject.Find("item"+GameManager.Instance.count),iTween.Hash("x",-6.87f,"y",0.58f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step17","oncompletetarget",gameObject));
			}
			if(GameManager.Instance.count>=11){
				Debug.Log ("step12b");
				iTween.MoveTo(GameObject.Find("item"+GameManager.Instance.count),iTween.Hash("x",4.19f,"y",0.58f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step17","oncompletetarget",gameObject));
			}
			
		}

		private void step17(){
			
			GameObject.Find("item"+GameManager.Instance.count).AddComponent<drag7>();		
		}
		
		/// <summary>
		/// Brings the ranch sprite to the same side as the current item (left for count ≤ 10, right
		/// for count ≥ 11). step19 then enables its interaction.
		/// </summary>
		public void step18(){
			
				if(GameManager.Instance.count<=10){
			iTween.MoveTo(GameObject.Find("ranch"),iTween.Hash("x",-6.87f,"y",0.58f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step19","oncompletetarget",gameObject));
			}
			if(GameManager.Instance.count>=11){
				
				iTween.MoveTo(GameObject.Find("ranch"),iTween.Hash("x",4.19f,"y",0.58f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step19","oncompletetarget",gameObject));
			}
			
		}
		
		/// <summary>
		/// Enables colliders on item{count}a and on box, then attaches drag7a to the ranch sprite.
		/// The ping-pong scale makes it pulse until step20 resets the scale.
		/// </summary>
		private void step19(){
			
			GameObject.Find("item"+GameManager.Instance.count+"a").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("box").GetComponent<BoxCollider>().enabled = true;
			iTween.Resume(GameObject.Find("ranch"));
			iTween.ScaleTo(GameObject.Find("ranch"),iTween.Hash("x",1.02f,"y",1.02f,"time",0.5f,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
			GameObject.Find("ranch").AddComponent<drag7a>();
		}
		
		/// <summary>
		/// Public entry point. It plays the rc sound, resets the pulse scale to 1, and spins the
		/// ranch sprite in a loop, and step21 ends the spin after 3 seconds.
		/// </summary>
		public void step20(){ 
			
			GameObject.Find("rc").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(GameObject.Find("ranch"),iTween.Hash("x",1f,"y",1f,"time",0.1f,"easeType",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			iTween.RotateTo(GameObject.Find("ranch"),iTween.Hash("z",-69f,"time",1f,"loopType",iTween.LoopType.loop,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			Invoke("step21",3);
		}
		
		private void step21(){
			GameObject.Find("rc").GetComponent<AudioSource>().Stop();
			// Stop clears every tween on ranch, including the looping rotation and any pulse,
			// before it is turned back to z 0.
			iTween.Stop(GameObject.Find("ranch"));
			iTween.RotateTo(GameObject.Find("ranch"),iTween.Hash("z",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			GameObject.Find("ranch").GetComponent<tk2dSprite>().SortingOrder = 27;
			// Sorting order 27 draws the ranch sprite on top as it slides off to x -12.94. step22
			// then advances to the next item.
			iTween.MoveTo(GameObject.Find("ranch"),iTween.Hash("x",-12.94f,"y",0.58f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","step22","oncompletetarget",gameObject));			
		}
		
		/// <summary>
		/// Example: after item 10, count becomes 11 and step15 pans the camera right. After item
		/// 11, count 12 goes to step16 on the right side. After item 12, count 13 ends the sequence
		/// through step23.
		/// </summary>
		private void step22(){
				 GameManager.Instance.count ++;
			if(GameManager.Instance.count<=10){
				Invoke("step16",0.5f);	
			}
			else if(GameManager.Instance.count ==11){
				Invoke("step15",0.5f);
			}
			else if(GameManager.Instance.count ==12){
				Invoke("step16",0.5f);
			}
			else{
			
				Invoke("step23",0.4f);
			}
		}
		
		private void step23(){
			
			Debug.Log("step23");
			Invoke("loadscene",0.4f);
			
		}
		
		/// <summary>
		/// Plays the closing sounds and particles, then shows, pulses and enables the next button.
		/// Its colour is set with every channel at 255.
		/// </summary>
		private void loadscene(){
			GameObject.Find("greet9").GetComponent<AudioSource>().Play();
			GameObject.Find("task9").GetComponent<AudioSource>().Play();
			GameObject.Find("pr9").GetComponent<ParticleSystem>().Play();
			GameObject.Find("pr8").GetComponent<ParticleSystem>().Play();
			
			GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255,255,255,255);
			iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.07f,"y",1.07f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
			GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
		}
		
	   /// <summary>
	   /// Disabling the button first stops a repeated tap. level4_saves is raised only from 0 to 1,
	   /// so any other stored value is left as it is.
	   /// </summary>
	   private void nxt_btn(){
		    GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
		    if(PlayerPrefs.GetInt("level4_saves")==0){
			
	  			PlayerPrefs.SetInt("level4_saves", 1);  	
			} 
			Application.LoadLevel ("scene1");
		}
		
		/// <summary>
		/// Landscape orientation is re-applied every frame.
		/// </summary>
		void Update(){
		    Screen.orientation = ScreenOrientation.Landscape;
			// While p1 is set, x 2.58 splits the track into two camera positions: left of it the
			// camera targets x -2.83, right of it x 4.71. A new MoveTo is issued on every frame
			// the condition holds.
			if(GameObject.Find("truck1").transform.position.x < 2.58f && GameManager.Instance.p1)
            {
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-2.83f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));

			}
			if (GameObject.Find("truck1").transform.position.x > 2.58f && GameManager.Instance.p1)
            {
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.71f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			}
			
			// The same split is used for truck2, except that the left camera target is x -4.71.
			if(GameObject.Find("truck2").transform.position.x < 2.58f && GameManager.Instance.p2)
			{
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-4.71f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));

			}
			if (GameObject.Find("truck2").transform.position.x > 2.58f && GameManager.Instance.p2)
			{
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.71f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
			}
			
			// The nested checks all pass only when every sprite r1 to r6 has alpha of 0 or less.
			// Any visible one keeps the phase going.
			if((GameObject.Find ("r1").GetComponent<tk2dSprite>().color.a<=0)){
			   if((GameObject.Find ("r2").GetComponent<tk2dSprite>().color.a<=0)){
			    	if((GameObject.Find ("r3").GetComponent<tk2dSprite>().color.a<=0)){
			    		if((GameObject.Find ("r4").GetComponent<tk2dSprite>().color.a<=0)){
			    			if((GameObject.Find ("r5").GetComponent<tk2dSprite>().color.a<=0)){
			    				if((GameObject.Find ("r6").GetComponent<tk2dSprite>().color.a<=0)){
								if(GameManager.Instance.p3 == true){
			    				GameManager.Instance.p3 = false;
							    iTween.MoveTo(GameObject.Find("btn1"),iTween.Hash("x",3.6f,"y",-5.11f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
								GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
								GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
						        // step5 is reached through the component on the object named
						        // scene7, not through this instance directly.
						        GameObject.Find("scene7").GetComponent<scene7>().step5();
						        GameObject.Find("greet1").GetComponent<AudioSource>().Play();
						        GameObject.Find("task1").GetComponent<AudioSource>().Play();
						        GameObject.Find("pr9").GetComponent<ParticleSystem>().Play();
						        GameObject.Find("pr10").GetComponent<ParticleSystem>().Play();
						        GameObject.Find("pr6").GetComponent<ParticleSystem>().Play();
								}
							}
						 }
			    	}
			    }
			  } 
			}
			
		}
		
}
