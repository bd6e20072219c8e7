/*
 * Each frame, copies the static HealthEnemyJS.playerHealth into a UI Text; once it reaches 1 or
 * below, shows the death message and plays the scream once.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]

public class PlayerHealthText : MonoBehaviour {
	public AudioClip deadscream;

	public Text txt;
	public GameObject deadmsg;

	private bool deadscreamPlayed;

	public virtual void Start () {
		txt = (Text)GetComponent("Text");
		deadmsg.SetActive(false);
	}

	// Update is called once per frame
	public virtual void Update () {
		txt.text = "HEALTH: " + HealthEnemyJS.playerHealth;
		if (HealthEnemyJS.playerHealth <= 1) {
			deadmsg.SetActive(true);
			// The flag stops PlayOneShot from restarting the scream on every frame while health
			// stays at or below 1.
			if (!deadscreamPlayed) {
				deadscreamPlayed = true;
				GetComponent<AudioSource>().PlayOneShot(deadscream, 1);
			}
		}
	}

}
