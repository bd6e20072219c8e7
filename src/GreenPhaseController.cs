/*
 * Drives a scripted horror sequence from the named triggers this object enters. Each trigger
 * starts a step that sets the on-screen text, plays clips through the required AudioSource, shows
 * or hides scene objects and places creatures with fixed transforms. Later steps are placed by
 * moving the Greencollider objects between a y of about 0.32 and a negative y of -3 or -30. Start
 * must run first, to hide the environments and spawns and to fetch the Text and Animator
 * components. Because OnTriggerEnter is a coroutine, timed steps keep running after the object
 * leaves the trigger, and they can overlap.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
[RequireComponent(typeof(AudioSource))]

public class GreenPhaseController : MonoBehaviour 
{
	
	public GameObject jumpscare;
	public AudioClip breathing;
	public AudioClip flicker;
	public AudioClip heartbeat;
	public AudioClip voot456;
	public AudioClip boris875;
	public AudioClip boris876;
	public AudioClip boris877;
	public AudioClip boris878;
	public AudioClip bloodout;
	public AudioClip Greentriggeronsound;
	public AudioClip bathroom;
	public AudioClip Chuthulu;
	public Text info;
	/// <summary>
	/// Seconds for each on or off frame of the flicker, and for one extra pause in the blood-drip
	/// step. The flicker branch waits for this value 15 times.
	/// </summary>
	public float duration = 0.3f;
	public GameObject vootspawn1;
	public GameObject vootspawn2;
	public GameObject vootspawn3;
	public GameObject vootspawn4;
	public GameObject vootspawn5;
	public GameObject note;
	public GameObject vootdontdelete;
	public GameObject foorprint1;
	public GameObject Greencollider1;
	public GameObject Greencollider2;
	public GameObject Greencollider3;
	public GameObject Greencollider4;
	public GameObject Greencollider5;
	public GameObject Greencollider6;
	public GameObject GreenPICKUP;
	public GameObject Environment;
	public GameObject Environment2;
	public GameObject Environment3;
	public ScriptableObject vootai;
	public GameObject waternormal;
	public GameObject watervoot;
	public GameObject atoypsedooropen;
	public Animator anim1;
	public Animator anim2;
	public Animator anim3;
	public Animator anim4;
	public Animation animation;

	public virtual void Start()
	{
		// Replaces any Inspector value of info and anim1 to anim3 with components on this same
		// GameObject, so those components must be on this object. anim4 keeps its Inspector value.
		info = (Text)GetComponent("Text");
		anim1 = (Animator)GetComponent("Animator");
		anim2 = (Animator)GetComponent("Animator");
		anim3 = (Animator)GetComponent("Animator");
		Environment.SetActive(false);
		Environment2.SetActive(false);
		Environment3.SetActive(false);
		vootspawn1.SetActive(false);
		vootspawn2.SetActive(false);
		vootspawn4.SetActive(false);
		vootspawn5.SetActive(false);
		// Greencollider5 starts at y -30. The water step raises it to 0.32, and leaving
		// greencollideChuthulu puts it back here.
		Greencollider5.transform.position = new Vector3(-32.06f, -30, 45.64f);
		vootspawn4.SetActive(false);
		vootspawn5.SetActive(false);
		note.SetActive(false);
		jumpscare.SetActive(true);
	}

	/// <summary>
	/// Unity runs this as a coroutine, so each entry starts a new instance. Branches match the
	/// other GameObject's exact name, and each name matches at most one branch.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "greenvootspawn1begin")
		{
			info.text = "Green Phase";
			info.color = Color.green;
			GetComponent<AudioSource>().PlayOneShot(Greentriggeronsound, 1);
			Greencollider1.transform.position = new Vector3(-31.42f, 0.32f, 31.74f);
			note.SetActive(true);
		}

		if (other.name == "greencolliderENVcgange")
		{
			info.text = string.Empty;
			info.color = Color.green;
			GetComponent<AudioSource>().PlayOneShot(flicker, 1);
			// With the default duration of 0.3, the fifteen waits plus the final one-second wait
			// delay boris875 by 4.5 + 1 = 5.5 seconds after entry.
			Environment.SetActive(true);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(false);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(true);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(false);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(true);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(false);
			yield return new WaitForSeconds(duration);
			GetComponent<AudioSource>().PlayOneShot(flicker, 1);
			Environment.SetActive(true);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(false);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(false);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(true);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(false);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(true);
			yield return new WaitForSeconds(duration);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(false);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(true);
			yield return new WaitForSeconds(duration);
			Environment.SetActive(false);
			yield return new WaitForSeconds(1);
			GetComponent<AudioSource>().PlayOneShot(boris875, 1);
			// Greencollider2 rises here. It is dropped to -3 again both on leaving
			// greencolliderblooddrip and in the greencolliderbloovoot1 step.
			Greencollider2.transform.position = new Vector3(-31.89f, 0.32f, 37.05f);
		}

		if (other.name == "greencolliderblooddrip")
		{
			info.text = "STOP! look around and move slow.TIP: THEY AVOID LIGHT SOURCES";
			info.color = Color.green;
			Greencollider3.transform.position = new Vector3(-31.86f, 0.32f, 42.71f);
			Environment2.SetActive(true);
			anim2.SetBool("blood", true);
			GetComponent<AudioSource>().PlayOneShot(bloodout, 1);
			// Timeline with the default duration: vootspawn1 appears 8 s after entry, moves at 11,
			// 14, 18 and 26 s, is placed again at 26.3 s and is hidden at 34.3 s.
			yield return new WaitForSeconds(8);
			vootspawn1.SetActive(true);
			vootspawn1.transform.eulerAngles = new Vector3(0, 180, 180);
			vootspawn1.transform.position = new Vector3(-32.10f, 4.26f, 48.45f);
			anim1.SetBool("crawl", true);
			GetComponent<AudioSource>().PlayOneShot(voot456, .5f);
			GetComponent<AudioSource>().PlayOneShot(boris876, 3);
			yield return new WaitForSeconds(3);
			vootspawn1.transform.eulerAngles = new Vector3(0, 180, 90);
			vootspawn1.transform.position = new Vector3(-33.80f, 2.09f, 44.45f);
			GetComponent<AudioSource>().PlayOneShot(voot456, 1);
			yield return new WaitForSeconds(3);
			vootspawn1.transform.eulerAngles = new Vector3(0, 180, 180);
			vootspawn1.transform.position = new Vector3(-32.10f, 4.26f, 38.45f);
			yield return new WaitForSeconds(4);
			vootspawn1.transform.eulerAngles = new Vector3(0, 0, 180);
			vootspawn1.transform.position = new Vector3(-32.10f, 4.26f, 31f);
			yield return new WaitForSeconds(8);
			vootspawn1.transform.eulerAngles = new Vector3(0, 180, 180);
			vootspawn1.transform.position = new Vector3(-32.10f, 4.26f, 48.45f);
			yield return new WaitForSeconds(duration);
			vootspawn1.transform.eulerAngles = new Vector3(0, 180, 180);
			vootspawn1.transform.position = new Vector3(-32.10f, 4.26f, 48.45f);
			yield return new WaitForSeconds(8);
			vootspawn1.SetActive(false);
		}

		if (other.name == "greencolliderbloovoot1")
		{
			Greencollider2.transform.position = new Vector3(-31.86f, -3, 38);
			info.text = "Watch Out! TIP: Pickup in the bathtub";
			info.color = Color.green;
			// Destroys the blood-drip environment and the first crawler rather than hiding them,
			// so no later step can show them again.
			Destroy(Environment2);
			Destroy(vootspawn1);
			vootspawn2.SetActive(true);
			anim3.SetBool("hunker", true);
			GetComponent<AudioSource>().PlayOneShot(voot456, 3);
			GetComponent<AudioSource>().PlayOneShot(breathing, 1);
			// vootspawn2 is visible for only this one second before Environment3 is shown and it
			// is hidden.
			yield return new WaitForSeconds(1);
			Environment3.SetActive(true);
			vootspawn2.SetActive(false);
			GetComponent<AudioSource>().PlayOneShot(boris877, 3);
			// Turns Greencollider3 by 90 degrees about y and moves it off the x -31.86 line used
			// in the blood-drip step, then places Greencollider4 and shows GreenPICKUP.
			Greencollider3.transform.eulerAngles = new Vector3(0, 90, 0);
			Greencollider3.transform.position = new Vector3(-25.73f, 1, 46.88f);
			Greencollider4.transform.position = new Vector3(-33.61f, 0.5f, 45.67f);
			GreenPICKUP.SetActive(true);
		}

		if (other.name == "greencolliderbath")
		{
			info.text = "Somewhere, A door open to the other side";
			info.color = Color.green;
			// Swaps the plain water for the creature water and shows atoypsedooropen. Nothing here
			// waits, so all of it happens on the frame of entry.
			waternormal.SetActive(false);
			watervoot.SetActive(true);
			GetComponent<AudioSource>().PlayOneShot(voot456, 3);
			GetComponent<AudioSource>().PlayOneShot(boris877, 3);
			atoypsedooropen.SetActive(true);
		}

		if (other.name == "water")
		{
			info.text = "TIP: when blood turn's red it's the call of cthulhu.";
			info.color = Color.green;
			// Raising Greencollider5 here pairs with its -30 placement in Start. vootspawn3 then
			// rises 8 seconds after entry.
			Greencollider5.transform.position = new Vector3(-32.06f, 0.32f, 45.64f);
			GetComponent<AudioSource>().PlayOneShot(bathroom, 3);
			yield return new WaitForSeconds(8);
			vootspawn3.SetActive(true);
			vootspawn3.transform.eulerAngles = new Vector3(0, 90, 0);
			vootspawn3.transform.position = new Vector3(-36.15f, 0, 43.50f);
			anim4.SetBool("risefromblood", true);
		}

		if (other.name == "greencollideChuthulu")
		{
			// Both spawns are shown at once and stay active, because no branch hides them again.
			vootspawn4.SetActive(true);
			vootspawn4.transform.position = new Vector3(-31.98f, 1.95f, 37.51f);
			GetComponent<AudioSource>().PlayOneShot(Chuthulu, 3);
			GetComponent<AudioSource>().PlayOneShot(boris878, 3);
			vootspawn5.SetActive(true);
			vootspawn5.transform.position = new Vector3(-22.87f, 1.95f, 46.96f);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		// Exit handlers only drop colliders back to a negative y. The greencolliderbloovoot1
		// branch is empty, so leaving that trigger changes nothing.
		if (other.name == "greencolliderENVcgange")
			Greencollider1.transform.position = new Vector3(-31.42f, -3, 31.74f);
		if (other.name == "greencolliderblooddrip")
			Greencollider2.transform.position = new Vector3(-31.86f, -3, 38);
		if (other.name == "greencolliderbloovoot1")
		{
		}

		if (other.name == "greencollideChuthulu")
			Greencollider5.transform.position = new Vector3(-32.06f, -30, 45.64f);
	}

	public virtual void Main()
	{
	}
}
