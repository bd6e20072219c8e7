/*
 * Recomputes the score every frame from the shared health, pickup count and old_time_2, and shows
 * it in this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class HorrorScore : MonoBehaviour 
{
	[System.NonSerialized]
	public static int goldCount;
	public Text txt;
	public float timer;

	public virtual void Start()
	{
		txt = (Text)GetComponent("Text");
	}

	public virtual void Update()
	{
		// Health uses integer division, and the time term makes the sum floating point before
		// truncation: health 100, 2 pickups and time 40 give 4 + 16 + 5 - 4 = 21.
		goldCount = (int)(HealthEnemyJS.playerHealth / 25 + jemsPointLVL01.jemsCount * 8 + timecounter.old_time_2 / 8 - 4);
		txt.text = "SCORE: " + goldCount;
	}

	public virtual void Main()
	{
	}
}
