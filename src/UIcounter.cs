/*
 * Holds one static int counter, shared by the whole program rather than kept per instance.
 */
using UnityEngine;
[System.Serializable]
public class UIcounter : MonoBehaviour 
{
	[System.NonSerialized]
	public static int UICount;
}
