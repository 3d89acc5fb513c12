/*
 * Stops this object's animation while penguin_boss_damage.PenguinAlive is true and plays its
 * default clip otherwise.
 */
using UnityEngine;
 
[System.Serializable]
public class stop_walls_boss : MonoBehaviour
{
	public bool PenguinBoss;
	

	public void Update()
	{
		PenguinBoss = penguin_boss_damage.PenguinAlive;
		if (PenguinBoss)
		{
			animation.Stop ();
		}
		else 
		{
			animation.Play();
		}
	}
}
