/*
 * Every frame, sizes and colors the healthbar RawImage from Player_damage.hitPoints: green above
 * 120, yellow between 60 and 120, red below 60, and hidden below 10.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class player_healthbar : MonoBehaviour
{
	public float PlayerHealth;
	public player_healthbar() => PlayerHealth = 200;

	// Update is called once per frame
	public void Update () {

		PlayerHealth = Player_damage.hitPoints;

		RawImage HealthBar = (RawImage)GameObject.Find("healthbar").GetComponent(typeof(RawImage));

		// The width is half the health, so 200 health gives 100 and 50 gives 25.
		HealthBar.rectTransform.sizeDelta = new Vector2(PlayerHealth / 2, 100);

		if(PlayerHealth < 60 && PlayerHealth > 0) {
			HealthBar.color = Color.red;
		}

		if(PlayerHealth < 10) {
			HealthBar.enabled = false;
		}

		if(PlayerHealth > 10) {
			HealthBar.enabled = true;
		}

		if(PlayerHealth > 120) {
			HealthBar.color = Color.green;
		}

		// At exactly 60 or 120 no color branch matches, so the previous color stays.
		if(PlayerHealth > 60 && PlayerHealth < 120) {
			HealthBar.color = Color.yellow;
		}
	}
}
