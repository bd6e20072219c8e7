/*
 * Holds one static int count; the score test sets it directly before a frame.
 */
using UnityEngine;
[System.Serializable]
public class jemsPointLVL01 : MonoBehaviour 
{
	[System.NonSerialized]
	public static int jemsCount;
}
