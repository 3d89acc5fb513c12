/*
 * Runs the boss arena start. Start hides every object tagged for boss walls and wall explosions,
 * and the player's first entry into the trigger shows them, plays two sounds and enables the boss
 * health bar and text. The static PlayerDetect marks that the fight has begun; play_music_boss
 * reads it, and Update clears it once finish_level_portal reports the goal.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class final_boss_walls : MonoBehaviour
{
	[System.NonSerialized]
	public static bool PlayerDetect= false;

	public GameObject[] Walls;
	public GameObject[] Explosions;
	
	public bool LevelFinished_portal;
	
	public AudioClip SpawnSound;
	
	public AudioClip KrakenSound;

	public void  Start (){
	
	// A static keeps its value from earlier scenes, so without this reset a finished fight would
	// block this one.
	PlayerDetect = false;
	Walls = GameObject.FindGameObjectsWithTag("Walls_Boss");
	Explosions = GameObject.FindGameObjectsWithTag("Walls_explosion");
	
	for(int iterator = 0, count = Walls.Length; iterator < count; ++iterator)
	{
		Walls[iterator].SetActive(false);
	}
	
	for(int iterator = 0, count = Explosions.Length; iterator < count; ++iterator)
	{
		Explosions[iterator].SetActive(false);
	}
	}
	
	public void OnTriggerEnter(Collider player)
	{
		// The PlayerDetect check makes the activation run once, and again only after Update clears
		// the flag.
		if(player.tag == "Player" && !PlayerDetect)
		{
			for(int iterator = 0, count = Walls.Length; iterator < count; ++iterator)
			{
				Walls[iterator].SetActive(true);
			}
			
			for(int iterator = 0, count = Explosions.Length; iterator < count; ++iterator)
			{
				Explosions[iterator].SetActive(true);
			}
			
			audio.PlayOneShot(KrakenSound);
			audio.PlayOneShot(SpawnSound);
		
			RawImage HealthBar = GameObject.Find("healthbar_boss").GetComponent<RawImage>();
			RawImage HealthBarBase = GameObject.Find("healthbar_base_boss").GetComponent<RawImage>();
			Text BossText = GameObject.Find("Boss_text").GetComponent<Text>();
			
			HealthBarBase.enabled = true;
			HealthBar.enabled = true;
			BossText.enabled = true;
			
			PlayerDetect = true;
		}
	}

	public void Update (){
	LevelFinished_portal = finish_level_portal.EnteredGoal;

	RawImage HealthBar = GameObject.Find("healthbar_boss").GetComponent<RawImage>();
	RawImage HealthBarBase = GameObject.Find("healthbar_base_boss").GetComponent<RawImage>();
	
	Text BossText = GameObject.Find("Boss_text").GetComponent<Text>();
	
	// Before the fight starts, the boss UI is hidden every frame, which also hides it again after
	// the portal clears PlayerDetect.
	if(!PlayerDetect)
		{
			HealthBarBase.enabled = false;
			HealthBar.enabled = false;
			BossText.enabled = false;
		}
		
		if(LevelFinished_portal == true)
		{
			PlayerDetect = false;
		}
	}
}
