/*
 * Drives the truck through the motor of its first WheelJoint2D. The gas, reverse and brake buttons
 * only set dir and ForBrack, and FixedUpdate turns those into a motorSpeed change each physics
 * step before writing the motor back. A positive motorSpeed is the dir 1 direction, clamped to
 * 150, and a negative one is the dir -1 direction, clamped to -150.
 */
using UnityEngine;
using System.Timers;
public class TruckDumper : MonoBehaviour {
	
	public Transform centerOfMass;
	private float maxFwdSpeed = -150f;
	private float maxBwdSpeed = 150f;
	private float accelerationRate = 500f;
	private float decelerationRate = -500f; //Braking force should be constant so that braking distance depends linearly on the square of the speed
	private float brakeSpeed = 2500f;
	
	[SerializeField] private WheelJoint2D[] wheelJoints;
	private JointMotor2D motorBack;
	public float dir;
	private float torqueDir;
	private float gravity = 9.81f;
	private float slope;
	public Transform rearWheel;
	public Transform frontWheel;
	 bool fc1 = true;
	public int ForBrack=0;
	public bool CarReady;
	void Start () {
		GameManager.Instance.CarStp = true;
		CarReady = true;
		GetComponent<Rigidbody2D>().centerOfMass = centerOfMass.transform.localPosition;
		wheelJoints = GetComponents<WheelJoint2D>();
		motorBack = wheelJoints[0].motor;
	
			}
  
	 public void GasBtn(){
		GameObject.Find("eng").GetComponent<AudioSource>().Play();
		 ForBrack=0;
		 dir=1;
		}
	public void BreakBtn(){
		 ForBrack=1;
		}
		
	public void RevBtn(){
		GameObject.Find("eng").GetComponent<AudioSource>().Play();
		ForBrack=0;
		 dir=-1;
		 
		}
	void Update()
	{
		
		  Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		// firstcollider is consumed once: it sets the brake and, after 0.3 s, MotorSpeed enables
		// the TruckDumper on crane.
		if(GameManager.Instance.firstcollider){
		GameManager.Instance.firstcollider=false;
		ForBrack=1;
		Invoke("MotorSpeed",0.3f);}
		
		}
		
		public void MotorSpeed(){
			GameObject.Find("crane").GetComponent<TruckDumper>().enabled=true;
			}
void FixedUpdate () {
		if (torqueDir != 0) {
			GetComponent<Rigidbody2D>().AddTorque(3f*Mathf.PI * torqueDir * 1); 
		} else {
			GetComponent<Rigidbody2D>().AddTorque(0);
		}
		
	slope = transform.localEulerAngles.z;
        // Maps the 0 to 360 angle onto -180 to 180, so 350 becomes -10 and the slope term changes
        // sign.
        if (slope >= 180) {
            slope -= 360;
        }
			if ((dir) != 0) {
				
				
				 	
              
			  // Past the StartBanner the drive input only brakes toward zero. Before it, speed
			  // changes by dir times 500 less the slope term: on a 10 degree slope, 9.81 times sin
			  // 10 times 80 is about 136, so gas adds about 364 per second.
			  if(GameObject.Find("crane").transform.position.x  > GameObject.Find("StartBanner").transform.position.x ) {
				       
				if (motorBack.motorSpeed>0) {
					motorBack.motorSpeed = Mathf.Clamp( motorBack.motorSpeed - brakeSpeed*Time.deltaTime, 0, maxBwdSpeed);
				} else if (motorBack.motorSpeed<0) {
					motorBack.motorSpeed = Mathf.Clamp( motorBack.motorSpeed + brakeSpeed*Time.deltaTime, maxFwdSpeed, 0);
				}
			
				
			}
	else{
		motorBack.motorSpeed = Mathf.Clamp( motorBack.motorSpeed + ((dir * accelerationRate)-gravity*Mathf.Sin(slope*Mathf.PI/180)*80)*Time.deltaTime, maxFwdSpeed, maxBwdSpeed);
			}
		}
			
			if (dir==-1){
				  if(GameObject.Find("crane").transform.localPosition.x <GameObject.Find("Ending").transform.localPosition.x ) {
				if (motorBack.motorSpeed>0) {
					motorBack.motorSpeed = Mathf.Clamp( motorBack.motorSpeed - brakeSpeed*Time.deltaTime, 0, maxBwdSpeed);
				} else if (motorBack.motorSpeed<0) {
					motorBack.motorSpeed = Mathf.Clamp( motorBack.motorSpeed + brakeSpeed*Time.deltaTime, maxFwdSpeed, 0);
				}
				
			}
				else{
					
			}
			}
			
		// With no input, a negative speed climbs back toward zero by 500 per second plus the slope
		// term. At rest on a downward slope the speed stays at zero unless the slope is steeper
		// than about -39.6 degrees.
		if (((dir==0) && (motorBack.motorSpeed<0)) || ((dir==0) && (motorBack.motorSpeed==0) && (slope<0))) {
			//slowing down by itself
			motorBack.motorSpeed = Mathf.Clamp( motorBack.motorSpeed - (decelerationRate- gravity*Mathf.Sin(slope*Mathf.PI/180)*80)*Time.deltaTime, maxFwdSpeed, 0);
		}
			
			if(ForBrack==1){
				if (motorBack.motorSpeed>0) {
					motorBack.motorSpeed = Mathf.Clamp( motorBack.motorSpeed - brakeSpeed*Time.deltaTime, 0, maxBwdSpeed);
				} else if (motorBack.motorSpeed<0) {
					motorBack.motorSpeed = Mathf.Clamp( motorBack.motorSpeed + brakeSpeed*Time.deltaTime, maxFwdSpeed, 0);
				}
				}
		
		// JointMotor2D is a struct, so the edits to motorBack take effect only when assigned back
		// here.
		wheelJoints[0].motor = motorBack;
	}
	
			
   }
