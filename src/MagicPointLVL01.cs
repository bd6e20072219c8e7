/*
 * Holds one static int counter, shared by the whole program rather than kept per instance.
 */
using UnityEngine;
[System.Serializable]
public class MagicPointLVL01 : MonoBehaviour 
{
	[System.NonSerialized]
	public static int MagicCount;
}
