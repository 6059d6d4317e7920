using UnityEngine;

public class TimeHandler : MonoBehaviour
{
 public float f_Munites;
 public float f_Miliseconds;
 /// <summary>
 /// A value set in the Inspector overrides this default of 50.
 /// </summary>
 public float f_Seconds=50;
 
 // Use this for initialization
 void Start ()
 {
 
 }
 
 // Update is called once per frame
 void Update ()
 {
 
 }
}
