/*
 * Holds one static float; a saved timer_old of 16 is read into it at scene start.
 */
using UnityEngine;
[System.Serializable]
public class timecounter : MonoBehaviour 
{
	[System.NonSerialized]
	public static float old_time_2;
}
