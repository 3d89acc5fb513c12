/*
 * UnPause raises the static ContinueDown flag for 0.2 seconds, which load_map_menu polls each
 * frame to leave pause; the hover handlers recolour the continue_text label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class click_continue : MonoBehaviour
{
    public static bool ContinueDown;

    public void UnPause()
    {
        ContinueDown = true;
        StartCoroutine_Auto(WaitContinue());
    }

    public IEnumerator WaitContinue()
    {
        yield return new WaitForSeconds(0.2f);
        // Lowering the flag ends the window in which load_map_menu keeps calling PauseOff.
        ContinueDown = false;
    }

    public void OnMouseOver()
    {
        Text text = (Text)GameObject.Find("continue_text").GetComponent(typeof(Text));
        text.color = Color.yellow;
    }

    public void OnMouseExit()
    {
        Text text = (Text)GameObject.Find("continue_text").GetComponent(typeof(Text));
        text.color = new Color(0.24f, 0.10f, 0.10f);
    }
}
