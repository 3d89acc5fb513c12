/*
 * Each frame copies octopus_boss_damage.OctopusDestroyed into BossOctopus. While it is true, the
 * boss health bar, its base and the label are hidden every frame. On the first such frame, the
 * death sound plays, both doors open and the door sound plays; Opened keeps that to once.
 */
using UnityEngine;
using UnityEngine.UI;

public class open_boss_door : MonoBehaviour {


public GameObject Door_right;
public GameObject Door_left;

public AudioClip aSound;
public AudioClip KrakenDeath;

bool BossOctopus = false;

bool Opened = false;


public void Update () {


RawImage health_boss = (RawImage)GameObject.Find("healthbar_boss").GetComponent(typeof (RawImage));

RawImage health_base_boss = (RawImage)GameObject.Find("healthbar_base_boss").GetComponent(typeof (RawImage));

Text boss = (Text)GameObject.Find("Boss_text").GetComponent(typeof (Text));

// Checked before the flag is refreshed below, so the bars disappear one frame after the boss is
// destroyed.
if (BossOctopus == true) {

health_base_boss.enabled = false;

health_boss.enabled = false;

boss.enabled = false;

}


BossOctopus = octopus_boss_damage.OctopusDestroyed;





if (BossOctopus == true && Opened == false) {

audio.PlayOneShot ( KrakenDeath , 1f );

Door_right.animation.Play("Open");
Door_left.animation.Play("Open");


 audio.PlayOneShot(aSound, 1f);


Opened = true;


}

}
}
