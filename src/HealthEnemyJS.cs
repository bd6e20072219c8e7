/*
 * Subtracts healthcount from the shared static playerHealth when this object enters the trigger
 * named opendoortrigger RED, and handles death once health is 4 or less.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
[RequireComponent(typeof(AudioSource))]

public class HealthEnemyJS : MonoBehaviour 
{
	[System.NonSerialized]
	public static int playerHealth = 100;
	public  int healthcount = 24;
	public AudioClip vootAttack;
	public AudioClip PlayerScream;
	public AudioClip DeadSound;
	public GameObject alertdeath;

	public virtual void start()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "opendoortrigger RED")
		{
			HealthEnemyJS.playerHealth -= healthcount;
			GetComponent<AudioSource>().PlayOneShot(vootAttack, 3);
		}

		// This check runs on every entry, not just on hits. From 100, hits of 24 give 76, 52, 28
		// and then 4, so the fourth hit sets health to 0, moves alertdeath to the origin and plays
		// the scream.
		if (HealthEnemyJS.playerHealth <= 4)
		{
			HealthEnemyJS.playerHealth = 0;
			alertdeath.transform.position = new Vector3(0, 0, 0);
			GetComponent<AudioSource>().PlayOneShot(PlayerScream, 4);
		}
	}

	public virtual void Main()
	{
	}
}
