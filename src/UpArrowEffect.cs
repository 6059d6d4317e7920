/*
 * On start, bobs the object 0.2 units up from its start and back with sine easing over half a
 * second, in a ping-pong loop.
 */
using UnityEngine;


public class UpArrowEffect : MonoBehaviour
{
	
	
	// Use this for initialization
	void Start ()
	{
		
		// The target z is always 0, whatever the object's current z.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x,
		                                                            (gameObject.transform.position.y+0.2f),0f),
		                                                         "easeType",iTween.EaseType.easeOutSine,
		                                                         "time",0.5f,"loopType",iTween.LoopType.pingPong));
	}

	void Update ()
	{
	}
	
}
