/*
 * Restores progress from PlayerPrefs into static counters held by HealthEnemyJS, HorrorScore,
 * jemsPointLVL01, UIcounter and timecounter, then rebuilds the scene to match the pickup count.
 * Start does both, Load repeats only the counter reads, and Save writes the same keys back. The
 * pickup count works as stacked stages: every threshold up to the count runs in order. Each stage
 * removes one colour's objects and shows the next colour's first object and a picture.
 */
using UnityEngine;
[System.Serializable]
public class HorroeSaveLoad : MonoBehaviour 
{
	public GameObject Roof;
	public GameObject start;
	public GameObject UIhelp;
	public GameObject yellow1;
	public GameObject yellow2;
	public GameObject yellow3;
	public GameObject yellow4;
	public GameObject yellow5;
	public GameObject yellow6;
	public GameObject yellow7;
	public GameObject yellow8;
	public GameObject yellow9;
	public GameObject yellow10;
	public GameObject yellow11;
	public GameObject yellow12;
	public GameObject yellow13;
	public GameObject pink1;
	public GameObject pink2;
	public GameObject pink3;
	public GameObject pink4;
	public GameObject pink5;
	public GameObject pink6;
	public GameObject pink7;
	public GameObject blue1;
	public GameObject blue2;
	public GameObject blue3;
	public GameObject blue4;
	public GameObject blue5;
	public GameObject blue6;
	public GameObject blue7;
	public GameObject blue8;
	public GameObject blue9;
	public GameObject blue10;
	public GameObject green1;
	public GameObject green2;
	public GameObject green3;
	public GameObject green4;
	public GameObject green5;
	public GameObject green6;
	public GameObject green7;
	public GameObject green8;
	public GameObject green9;
	public GameObject green10;
	public GameObject green11;
	public GameObject green12;
	public GameObject green13;
	public GameObject green14;
	public GameObject purple1;
	public GameObject purple2;
	public GameObject purple3;
	public GameObject purple4;
	public GameObject purple5;
	public GameObject purple6;
	public GameObject purple7;
	public GameObject purple8;
	public GameObject purple9;
	public GameObject purple10;
	public GameObject purple11;
	public GameObject white1;
	public GameObject white2;
	public GameObject white3;
	public GameObject white4;
	public GameObject white5;
	public GameObject white6;
	public GameObject white7;
	public GameObject white8;
	public GameObject white9;
	public GameObject white10;
	public GameObject white11;
	public GameObject white12;
	public GameObject picture1;
	public GameObject picture2;
	public GameObject picture3;
	public GameObject picture4;
	public GameObject picture5;
	public GameObject picture6;
	public GameObject shadowc;
	public GameObject shadowr;

	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, so a fresh save reads 0 and this check raises health
		// to 40. A stored value of 1 also becomes 40.
		HealthEnemyJS.playerHealth = PlayerPrefs.GetInt("HEALTH");
		if (HealthEnemyJS.playerHealth <= 1)
			HealthEnemyJS.playerHealth = 40;
		// While a HorrorScore is active, its Update overwrites goldCount every frame, so this
		// loaded score lasts only until then.
		HorrorScore.goldCount = PlayerPrefs.GetInt("SCORE");
		jemsPointLVL01.jemsCount = PlayerPrefs.GetInt("PICKUP");
		UIcounter.UICount = PlayerPrefs.GetInt("UI");
		// The current old_time_2 is passed as the default, so with no stored timer_old the value
		// stays unchanged. Save and Load never touch this key.
		timecounter.old_time_2 = PlayerPrefs.GetFloat("timer_old", timecounter.old_time_2);
		Roof.SetActive(true);
		// Only a stored value of exactly 1 shows start at the origin and removes the help UI.
		if (UIcounter.UICount == 1)
		{
			start.SetActive(true);
			start.transform.position = new Vector3(0, 0, 0);
			Destroy(UIhelp);
		}

		// Stages stack. With a count of 3, the blocks for 1, 2 and 3 all run, so pink5 and then
		// blue1 are shown and destroyed again, leaving green1 shown at the position set in the
		// third block.
		if (jemsPointLVL01.jemsCount >= 1)
		{
			Destroy(yellow1);
			Destroy(yellow2);
			Destroy(yellow3);
			Destroy(yellow4);
			Destroy(yellow5);
			Destroy(yellow6);
			Destroy(yellow7);
			Destroy(yellow8);
			Destroy(yellow9);
			Destroy(yellow10);
			Destroy(yellow11);
			Destroy(yellow12);
			Destroy(yellow13);
			picture1.SetActive(true);
			pink5.SetActive(true);
			pink5.transform.position = new Vector3(-23.37f, 0.32f, 39.20f);
			// Stage 1 hides both shadows at y -40, and stage 2 shows them again at y 0.5, so they
			// end up visible for any count of 2 or more.
			shadowc.SetActive(false);
			shadowc.transform.position = new Vector3(-24.19f, -40, 46.90f);
			shadowr.SetActive(false);
			shadowr.transform.position = new Vector3(-32.05f, -40, 46.06f);
		}

		if (jemsPointLVL01.jemsCount >= 2)
		{
			Destroy(pink1);
			Destroy(pink2);
			Destroy(pink3);
			Destroy(pink4);
			Destroy(pink5);
			Destroy(pink6);
			Destroy(pink7);
			picture2.SetActive(true);
			blue1.SetActive(true);
			blue1.transform.position = new Vector3(-23.29f, 0.32f, 39.55f);
			shadowc.SetActive(true);
			shadowc.transform.position = new Vector3(-24.19f, 0.5f, 46.90f);
			shadowr.SetActive(true);
			shadowr.transform.position = new Vector3(-32.05f, 0.5f, 46.06f);
		}

		if (jemsPointLVL01.jemsCount >= 3)
		{
			Destroy(blue1);
			Destroy(blue2);
			Destroy(blue3);
			Destroy(blue4);
			Destroy(blue5);
			Destroy(blue6);
			Destroy(blue7);
			Destroy(blue8);
			Destroy(blue9);
			Destroy(blue10);
			picture3.SetActive(true);
			green1.SetActive(true);
			green1.transform.position = new Vector3(-23.29f, 0.32f, 39.55f);
		}

		if (jemsPointLVL01.jemsCount >= 4)
		{
			Destroy(green1);
			Destroy(green2);
			Destroy(green3);
			Destroy(green4);
			Destroy(green5);
			Destroy(green6);
			Destroy(green7);
			Destroy(green8);
			Destroy(green9);
			// green10 and green11 are hidden and moved to y -30 rather than destroyed, and green14
			// is only hidden, so these objects still exist from stage 4 onward.
			green10.SetActive(false);
			green10.transform.position = new Vector3(-31.98f, -30, 37.51f);
			green11.SetActive(false);
			green11.transform.position = new Vector3(-32.87f, -30, 46.96f);
			Destroy(green12);
			Destroy(green13);
			green14.SetActive(false);
			picture4.SetActive(true);
			purple1.SetActive(true);
			purple1.transform.position = new Vector3(-23.29f, 0.32f, 39.55f);
		}

		if (jemsPointLVL01.jemsCount >= 5)
		{
			Destroy(purple1);
			Destroy(purple2);
			Destroy(purple3);
			Destroy(purple4);
			Destroy(purple5);
			Destroy(purple6);
			Destroy(purple7);
			// Stage 5 hides purple8 but shows purple9 to purple11 rather than destroying them. It
			// places white1 at z 46.65 instead of the 39.55 used for blue1, green1 and purple1.
			purple8.SetActive(false);
			purple9.SetActive(true);
			purple10.SetActive(true);
			purple11.SetActive(true);
			picture5.SetActive(true);
			white1.SetActive(true);
			white1.transform.position = new Vector3(-23.29f, 0.32f, 46.65f);
		}

		// Stage 6 removes the white objects without showing any further object or picture.
		if (jemsPointLVL01.jemsCount >= 6)
		{
			Destroy(white1);
			Destroy(white2);
			Destroy(white3);
			Destroy(white4);
			Destroy(white5);
			Destroy(white6);
			Destroy(white7);
			Destroy(white8);
			Destroy(white9);
			Destroy(white10);
			Destroy(white11);
			Destroy(white12);
		}
	}

	/// <summary>
	/// Writes health, score, pickups and UI state.
	/// </summary>
	public virtual void Save()
	{
		// Health is stored as it is, so a saved 0 or 1 comes back as 40 on the next Start or Load.
		PlayerPrefs.SetInt("HEALTH", HealthEnemyJS.playerHealth);
		PlayerPrefs.SetInt("SCORE", HorrorScore.goldCount);
		PlayerPrefs.SetInt("PICKUP", jemsPointLVL01.jemsCount);
		PlayerPrefs.SetInt("UI", UIcounter.UICount);
	}

	public virtual void Load()
	{
		// Repeats Start's counter reads, including the 40 floor, but leaves timer_old and the
		// scene objects alone, so the pickup stages are not rebuilt.
		HealthEnemyJS.playerHealth = PlayerPrefs.GetInt("HEALTH");
		if (HealthEnemyJS.playerHealth <= 1)
			HealthEnemyJS.playerHealth = 40;
		HorrorScore.goldCount = PlayerPrefs.GetInt("SCORE");
		jemsPointLVL01.jemsCount = PlayerPrefs.GetInt("PICKUP");
		UIcounter.UICount = PlayerPrefs.GetInt("UI");
	}

	/// <summary>
	/// Adding 100 and clamping keeps health at most 100. It saves under MAGIC, a key that Start and
	/// Load never read.
	/// </summary>
	public virtual void claim_reward_chinese()
	{
		HealthEnemyJS.playerHealth += 100;
		if (HealthEnemyJS.playerHealth >= 100)
			HealthEnemyJS.playerHealth = 100;
		// Writes HEALTH, SCORE and PICKUP as Save does, but not UI.
		PlayerPrefs.SetInt("HEALTH", HealthEnemyJS.playerHealth);
		PlayerPrefs.SetInt("SCORE", HorrorScore.goldCount);
		PlayerPrefs.SetInt("PICKUP", jemsPointLVL01.jemsCount);
		PlayerPrefs.SetInt("MAGIC", MagicPointLVL01.MagicCount);
	}

	public virtual void Main()
	{
	}
}
