/*
 * Switches the player between a submarine mode and the normal boat. Touching this pickup as the
 * Player sets the static SubmarineActive, starts a 12 s timer and plays "Take"; Update then, once
 * per ride, enables SubmarineShip and disables the boat, mast, anchor, cannon groups and weapon
 * objects. When the timer ends, or the object leaves a Death_submarine trigger, both flags clear
 * and Update restores the boat set. While the mode is off the restore branch reruns every frame,
 * so any of those objects turned off elsewhere is turned back on.
 */
using System.Collections;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;
using System;

[Serializable]
public class submarine : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by all submarine components; while it is true a second pickup is
    /// ignored.
    /// </summary>
    [NonSerialized]
    public static bool SubmarineActive;
    
    /// <summary>
    /// Shown with its direct children only during a ride; switched off, children included, every
    /// frame while the mode is off.
    /// </summary>
    public GameObject SubmarineShip;
    
    /// <summary>
    /// This and the fields below form the boat set, the mirror of SubmarineShip: on while the mode
    /// is off, off during a ride. For Anchor and the cannon lid and side groups the direct children
    /// are switched too; Cannon_lids_front, PlayerBoat, Mast and the single weapon objects switch
    /// only themselves.
    /// </summary>
    public GameObject Anchor;
    
    public GameObject PlayerBoat;
    
    public GameObject Mast;
    
    public GameObject Cannon_lids_left;
    
    public GameObject Cannon_lids_right;
    
    public GameObject Cannon_lids_front;
    
    public GameObject Cannon_sides_left;
    
    public GameObject Cannon_sides_right;
    
    public GameObject Cannon_sides_front;
    
    public GameObject fire_left;
    
    public GameObject fire_right;
    
    public GameObject fire_front;
    
    public GameObject ice_left;
    
    public GameObject ice_right;
    
    public GameObject ice_front;
    
    public GameObject drop_mine;
    
    public GameObject fire_player;
    
    public GameObject Spume;
    
    public GameObject LaserGun;
    
    public GameObject LaserBoat;
    
    /// <summary>
    /// Per-instance mark that the swap to submarine has been done for the current ride; it is false
    /// while the mode is off, which keeps the restore branch running each frame.
    /// </summary>
    public bool SubmarineHasStarted;
    
    public virtual void Update()
    {
        // Restore branch: runs on every frame the mode is off, not only once.
        if (!SubmarineActive && !SubmarineHasStarted)
        {
            SubmarineHasStarted = false;
            // The ship gets no activeSelf check, so it is set inactive each frame; its children
            // are switched one by one because SetActive changes only an object's own flag.
            SubmarineShip.SetActive(false);
            for (int i = 0; i < SubmarineShip.transform.childCount; i++)
            {
                SubmarineShip.transform.GetChild(i).gameObject.SetActive(false);
            }
            // The activeSelf checks skip SetActive calls on objects already in the wanted state.
            if (!Anchor.activeSelf)
            {
                Anchor.SetActive(true);
            }
            // Children are re-enabled because the submarine branch turned each one's own flag off;
            // with only the parent enabled they would stay hidden.
            for (int i = 0; i < Anchor.transform.childCount; i++)
            {
                Anchor.transform.GetChild(i).gameObject.SetActive(true);
            }
            if (!PlayerBoat.activeSelf)
            {
                PlayerBoat.SetActive(true);
            }
            if (!Mast.activeSelf)
            {
                Mast.SetActive(true);
            }
            if (!Cannon_lids_left.activeSelf)
            {
                Cannon_lids_left.SetActive(true);
            }
            // Only direct children are touched; deeper descendants keep whatever flag they already
            // have.
            for (int i = 0; i < Cannon_lids_left.transform.childCount; i++)
            {
                Cannon_lids_left.transform.GetChild(i).gameObject.SetActive(true);
            }
            if (!Cannon_lids_right.activeSelf)
            {
                Cannon_lids_right.SetActive(true);
            }
            for (int i = 0; i < Cannon_lids_right.transform.childCount; i++)
            {
                Cannon_lids_right.transform.GetChild(i).gameObject.SetActive(true);
            }
            // Cannon_lids_front has no child loop in either branch, so only its own flag changes.
            if (!Cannon_lids_front.activeSelf)
            {
                Cannon_lids_front.SetActive(true);
            }
            if (!Cannon_sides_left.activeSelf)
            {
                Cannon_sides_left.SetActive(true);
            }
            for (int i = 0; i < Cannon_sides_left.transform.childCount; i++)
            {
                Cannon_sides_left.transform.GetChild(i).gameObject.SetActive(true);
            }
            if (!Cannon_sides_right.activeSelf)
            {
                Cannon_sides_right.SetActive(true);
            }
            for (int i = 0; i < Cannon_sides_right.transform.childCount; i++)
            {
                Cannon_sides_right.transform.GetChild(i).gameObject.SetActive(true);
            }
            if (!Cannon_sides_front.activeSelf)
            {
                Cannon_sides_front.SetActive(true);
            }
            for (int i = 0; i < Cannon_sides_front.transform.childCount; i++)
            {
                Cannon_sides_front.transform.GetChild(i).gameObject.SetActive(true);
            }
            // From here down each weapon object is switched without its children.
            if (!fire_left.activeSelf)
            {
                fire_left.SetActive(true);
            }
            if (!fire_right.activeSelf)
            {
                fire_right.SetActive(true);
            }
            if (!fire_front.activeSelf)
            {
                fire_front.SetActive(true);
            }
            if (!ice_left.activeSelf)
            {
                ice_left.SetActive(true);
            }
            if (!ice_right.activeSelf)
            {
                ice_right.SetActive(true);
            }
            if (!ice_front.activeSelf)
            {
                ice_front.SetActive(true);
            }
            if (!drop_mine.activeSelf)
            {
                drop_mine.SetActive(true);
            }
            if (!fire_player.activeSelf)
            {
                fire_player.SetActive(true);
            }
            if (!Spume.activeSelf)
            {
                Spume.SetActive(true);
            }
            if (!LaserGun.activeSelf)
            {
                LaserGun.SetActive(true);
            }
            if (!LaserBoat.activeSelf)
            {
                LaserBoat.SetActive(true);
            }
        }
        // Submarine branch: setting SubmarineHasStarted first makes it run once per ride; later
        // frames skip both branches until the flags are cleared.
        if (SubmarineActive && !SubmarineHasStarted)
        {
            SubmarineHasStarted = true;
            if (!SubmarineShip.activeSelf)
            {
                SubmarineShip.SetActive(true);
            }
            // Children are enabled explicitly, since the restore branch left each of them with its
            // own flag off.
            for (int i = 0; i < SubmarineShip.transform.childCount; i++)
            {
                SubmarineShip.transform.GetChild(i).gameObject.SetActive(true);
            }
            if (Anchor.activeSelf)
            {
                Anchor.SetActive(false);
            }
            // Turned off along with Anchor so the restore branch's child loop is what brings them
            // back.
            for (int i = 0; i < Anchor.transform.childCount; i++)
            {
                Anchor.transform.GetChild(i).gameObject.SetActive(false);
            }
            if (PlayerBoat.activeSelf)
            {
                PlayerBoat.SetActive(false);
            }
            if (Mast.activeSelf)
            {
                Mast.SetActive(false);
            }
            if (Cannon_lids_left.activeSelf)
            {
                Cannon_lids_left.SetActive(false);
            }
            for (int i = 0; i < Cannon_lids_left.transform.childCount; i++)
            {
                Cannon_lids_left.transform.GetChild(i).gameObject.SetActive(false);
            }
            if (Cannon_lids_right.activeSelf)
            {
                Cannon_lids_right.SetActive(false);
            }
            for (int i = 0; i < Cannon_lids_right.transform.childCount; i++)
            {
                Cannon_lids_right.transform.GetChild(i).gameObject.SetActive(false);
            }
            if (Cannon_lids_front.activeSelf)
            {
                Cannon_lids_front.SetActive(false);
            }
            if (Cannon_sides_left.activeSelf)
            {
                Cannon_sides_left.SetActive(false);
            }
            for (int i = 0; i < Cannon_sides_left.transform.childCount; i++)
            {
                Cannon_sides_left.transform.GetChild(i).gameObject.SetActive(false);
            }
            if (Cannon_sides_right.activeSelf)
            {
                Cannon_sides_right.SetActive(false);
            }
            for (int i = 0; i < Cannon_sides_right.transform.childCount; i++)
            {
                Cannon_sides_right.transform.GetChild(i).gameObject.SetActive(false);
            }
            if (Cannon_sides_front.activeSelf)
            {
                Cannon_sides_front.SetActive(false);
            }
            for (int i = 0; i < Cannon_sides_front.transform.childCount; i++)
            {
                Cannon_sides_front.transform.GetChild(i).gameObject.SetActive(false);
            }
            if (fire_left.activeSelf)
            {
                fire_left.SetActive(false);
            }
            if (fire_right.activeSelf)
            {
                fire_right.SetActive(false);
            }
            if (fire_front.activeSelf)
            {
                fire_front.SetActive(false);
            }
            if (ice_left.activeSelf)
            {
                ice_left.SetActive(false);
            }
            if (ice_right.activeSelf)
            {
                ice_right.SetActive(false);
            }
            if (ice_front.activeSelf)
            {
                ice_front.SetActive(false);
            }
            if (drop_mine.activeSelf)
            {
                drop_mine.SetActive(false);
            }
            if (fire_player.activeSelf)
            {
                fire_player.SetActive(false);
            }
            if (Spume.activeSelf)
            {
                Spume.SetActive(false);
            }
            if (LaserGun.activeSelf)
            {
                LaserGun.SetActive(false);
            }
            if (LaserBoat.activeSelf)
            {
                LaserBoat.SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Reacts only to a collider tagged Player and only while no ride is active anywhere, since
    /// SubmarineActive is shared.
    /// </summary>
    public virtual void OnTriggerEnter(Collider player)
    {
        if ((player.tag == "Player") && !SubmarineActive)
        {
            animation.Play("Take");
            // The timer runs on this component, so StopAllCoroutines in this component's
            // OnTriggerExit cancels it.
            StartCoroutine(ResetSubmarine());
            // Update performs the swap on its next run; this method changes no objects itself.
            SubmarineActive = true;
        }
    }
    
    public virtual void OnTriggerExit(Collider other)
    {
        // Leaving a Death_submarine trigger ends the mode early and stops its 12 s coroutine, so it
        // cannot end a later ride.
        if (other.tag == "Death_submarine")
        {
            // This path skips the "Reset" and "Idle" animations that the timer would have played.
            StopAllCoroutines();
            SubmarineActive = false;
            SubmarineHasStarted = false;
        }
    }
    
    /// <summary>
    /// After 12 s clears both flags, which makes the next Update restore the boat set, then plays
    /// "Reset" and half a second later "Idle".
    /// </summary>
    public virtual IEnumerator ResetSubmarine()
    {
        yield return new WaitForSeconds(12);
        SubmarineActive = false;
        // Cleared as well, because with it still true neither branch of Update would run and the
        // boat set would stay hidden.
        SubmarineHasStarted = false;
        animation.Play("Reset");
        yield return new WaitForSeconds(0.5f);
        animation.Play("Idle");
    }
    
    public virtual void Main()
    {
    }
}
