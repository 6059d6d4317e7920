/*
 * After a half-second pause, turns the object to a given angle on a named axis with iTween, then
 * removes this component once the turn is reported done. The flag is static and shared by every
 * instance, so any slide starting clears it and rotateDone sets it.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour
{
 	/// <summary>
 	/// Starts true, so code that reads it before any slide sees none in progress.
 	/// </summary>
 	public static bool isSlideEffectDone = true;
	private float angle;
	private float time;
	private float speed;
	private string axis;
	
	public SlideEffect(float angle,float time,float speed,string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
		
	}
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(slideEffect(angle,time,speed,axis));
	}
	
	IEnumerator slideEffect(float angle,float time,float speed,string axis)
	{
 		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(gameObject,iTween.Hash(axis,angle,"time",time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(time);
		// A speed can make the turn outlast the time, so the component stays until rotateDone.
		while(!isSlideEffectDone) yield return null;
  		// Removes only this component; the GameObject stays.
  		Destroy(gameObject.GetComponent<SlideEffect>());
		
	}
	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}
	
	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	void Update()
	{
		
	}
}
