/*
 * Keeps the shared life count between 0 and 2 and shows it as "x" plus the count in the "lives"
 * text. Once Player_damage.ifSank equals 1, it plays aSound and after 4 s either reloads the scene
 * at index Restart or loads "gameover_screen". Lives is static, so it survives those loads;
 * AddLives can push it to 3, which the next Update clamps back to 2.
 */
using System.Collections;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

[Serializable]
public class gameover : MonoBehaviour
{
    
    [NonSerialized]
    public static int Lives = 2;
    
    public float Restart;
    public AudioClip aSound;
    
    public bool hasPlayed;
    
    public virtual void Update()
    {
        Text text = (Text)GameObject.Find("lives").GetComponent(typeof(Text));
        if (Lives > 2)
        {
            Lives = 2;
        }
        if (Lives < 0)
        {
            Lives = 0;
        }
        float ifSank = Player_damage.ifSank;
        if ((ifSank == 1.0) && !hasPlayed)
        {
            audio.PlayOneShot(aSound);
            // A sinking with a life left restarts the level; one at x0 ends the game.
            if (Lives > 0)
            {
                StartCoroutine(RestartLevel());
                // Lowered at once, so the text shows the new count during the 4 s wait; 1 life
                // becomes 0, and the next sinking ends the game.
                Lives--;
            }
            else
            {
                StartCoroutine(GameOver());
            }
            hasPlayed = true;
        }
        text.text = "x" + Lives;
    }
    
    public virtual IEnumerator GameOver()
    {
        yield return new WaitForSeconds(4);
        Application.LoadLevel("gameover_screen");
        Lives = 3;
    }
    
    public virtual IEnumerator RestartLevel()
    {
        yield return new WaitForSeconds(4);
        Application.LoadLevel((int) Restart);
    }

    public virtual void AddLives()
    {
        Lives++;
    }
    
    public virtual void Main()
    {
    }
}
