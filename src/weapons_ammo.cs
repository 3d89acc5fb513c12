/*
 * Tracks eight ammo counts and drives the weapon HUD each frame. Update mirrors the
 * powerups_weapons flags into the static On flags and the icons' enabled state, copies each
 * shooter's static fired flag, reads the selected weapon from SwitchWeapons.changeWeapons (2
 * cannon through 9 thunder), sizes the ammo bar, subtracts shots, applies caps, then for the
 * selected weapon sets its static Out flag, icon color and text color and writes its count. The
 * pickup methods add fixed amounts that the next Update caps. Every UI element is found by name
 * with GameObject.Find on each frame, so those objects must exist and be active.
 */
using System.Collections;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Runtime.CompilerServices;

[Serializable]
public class weapons_ammo : MonoBehaviour
{
    
    /// <summary>
    /// Starting counts come from the constructor; Update caps each one and clamps it at zero only
    /// while it is the selected weapon.
    /// </summary>
    public int CanAmmo;
    
    public int RocketAmmo;
    
    public int FireAmmo;
    
    public int IceAmmo;
    
    public int MineAmmo;
    
    public int LaserAmmo;
    
    public int StunAmmo;
    
    public int ThunAmmo;
    
    /// <summary>
    /// The Out flags are static for other scripts to read; each turns true when its count is at or
    /// below zero while selected, false when above zero while selected, and otherwise keeps its
    /// last value.
    /// </summary>
    [NonSerialized]
    public static bool CanOut;
    
    [NonSerialized]
    public static bool RocketOut;
    
    [NonSerialized]
    public static bool FireOut;
    
    [NonSerialized]
    public static bool IceOut;
    
    [NonSerialized]
    public static bool MineOut;
    
    [NonSerialized]
    public static bool LaserOut;
    
    [NonSerialized]
    public static bool StunOut;
    
    [NonSerialized]
    public static bool ThunOut;
    
    /// <summary>
    /// The On flags copy the matching powerups_weapons flag on every frame, so they lag that flag
    /// by at most one frame.
    /// </summary>
    [NonSerialized]
    public static bool RocketOn;
    
    [NonSerialized]
    public static bool FireOn;
    
    [NonSerialized]
    public static bool IceOn;
    
    [NonSerialized]
    public static bool MineOn;
    
    [NonSerialized]
    public static bool LaserOn;
    
    [NonSerialized]
    public static bool StunOn;
    
    [NonSerialized]
    public static bool ThunOn;
    
    /// <summary>
    /// Copies of the shooters' static fired flags, read once per frame before the deductions.
    /// </summary>
    private bool isCanFront;
    
    private bool isCanSidesLeft;
    
    private bool isCanSidesRight;
    
    private bool isRocketFired;
    
    private bool isFireFront;
    
    private bool isFireLeft;
    
    private bool isFireRight;
    
    private bool isIceFront;
    
    private bool isIceLeft;
    
    private bool isIceRight;
    
    private bool isMineFired;
    
    private bool isLaserFired;
    
    /// <summary>
    /// Selected weapon index; only 2 to 9 match a branch, so any other value leaves the bar, colors
    /// and text unchanged.
    /// </summary>
    private float Weapon;
    
    /// <summary>
    /// Guard for AddCannonAmmo: true during its 4 s wait so a second run in that time changes
    /// nothing.
    /// </summary>
    private bool SetAmmo;
    
    /// <summary>
    /// Unity applies serialized inspector values after construction, so these are defaults that
    /// scene or prefab values replace. StunAmmo 100 and ThunAmmo 30 exceed their caps and drop to
    /// 70 and 20 on the first Update.
    /// </summary>
    public weapons_ammo()
    {
        CanAmmo = 150;
        RocketAmmo = 10;
        FireAmmo = 150;
        IceAmmo = 60;
        MineAmmo = 15;
        LaserAmmo = 200;
        StunAmmo = 100;
        ThunAmmo = 30;
    }
    
    /// <summary>
    /// Reached through BroadcastMessage in Update, which calls it on components of this object and
    /// its children; tints the "Ammo" text red for an empty selected weapon.
    /// </summary>
    public virtual void setRed()
    {
        Text ammoText = (Text)GameObject.Find("Ammo").GetComponent(typeof(Text));
        ammoText.color = Color.red;
    }
    
    /// <summary>
    /// The counterpart of setRed, broadcast on every frame the selected weapon has ammo.
    /// </summary>
    public virtual void setYellow()
    {
        Text ammoText = (Text)GameObject.Find("Ammo").GetComponent(typeof(Text));
        ammoText.color = Color.yellow;
    }
    
    public virtual void Update()
    {
        // Each icon is looked up by name even when its powerup is off, so the icon objects must
        // stay active for GameObject.Find; only the RawImage component is toggled.
        if (!powerups_weapons.RocketPowerup)
        {
            RawImage rocketIconOff = (RawImage)GameObject.Find("Weapons_rocket").GetComponent(typeof(RawImage));
            rocketIconOff.enabled = false;
            RocketOn = false;
        }
        else
        {
            RawImage rocketIconOn = (RawImage)GameObject.Find("Weapons_rocket").GetComponent(typeof(RawImage));
            rocketIconOn.enabled = true;
            RocketOn = true;
        }
        if (!powerups_weapons.FirePowerup)
        {
            RawImage fireIconOff = (RawImage)GameObject.Find("Weapons_fire").GetComponent(typeof(RawImage));
            fireIconOff.enabled = false;
            FireOn = false;
        }
        else
        {
            RawImage fireIconOn = (RawImage)GameObject.Find("Weapons_fire").GetComponent(typeof(RawImage));
            fireIconOn.enabled = true;
            FireOn = true;
        }
        if (!powerups_weapons.IcePowerup)
        {
            RawImage iceIconOff = (RawImage)GameObject.Find("Weapons_ice").GetComponent(typeof(RawImage));
            iceIconOff.enabled = false;
            IceOn = false;
        }
        else
        {
            RawImage iceIconOn = (RawImage)GameObject.Find("Weapons_ice").GetComponent(typeof(RawImage));
            iceIconOn.enabled = true;
            IceOn = true;
        }
        if (!powerups_weapons.MinePowerup)
        {
            RawImage mineIconOff = (RawImage)GameObject.Find("Weapons_mine").GetComponent(typeof(RawImage));
            mineIconOff.enabled = false;
            MineOn = false;
        }
        else
        {
            RawImage mineIconOn = (RawImage)GameObject.Find("Weapons_mine").GetComponent(typeof(RawImage));
            mineIconOn.enabled = true;
            MineOn = true;
        }
        if (!powerups_weapons.LaserPowerup)
        {
            RawImage laserIconOff = (RawImage)GameObject.Find("Weapons_oil").GetComponent(typeof(RawImage));
            laserIconOff.enabled = false;
            LaserOn = false;
        }
        else
        {
            RawImage laserIconOn = (RawImage)GameObject.Find("Weapons_oil").GetComponent(typeof(RawImage));
            laserIconOn.enabled = true;
            LaserOn = true;
        }
        if (!powerups_weapons.StunPowerup)
        {
            RawImage stunIconOff = (RawImage)GameObject.Find("Weapons_electricball").GetComponent(typeof(RawImage));
            stunIconOff.enabled = false;
            StunOn = false;
        }
        else
        {
            RawImage stunIconOn = (RawImage)GameObject.Find("Weapons_electricball").GetComponent(typeof(RawImage));
            stunIconOn.enabled = true;
            StunOn = true;
        }
        if (!powerups_weapons.ThunPowerup)
        {
            RawImage thunderIconOff = (RawImage)GameObject.Find("Weapons_thunder").GetComponent(typeof(RawImage));
            thunderIconOff.enabled = false;
            ThunOn = false;
        }
        else
        {
            RawImage thunderIconOn = (RawImage)GameObject.Find("Weapons_thunder").GetComponent(typeof(RawImage));
            thunderIconOn.enabled = true;
            ThunOn = true;
        }
        // Each frame a fired flag is true costs ammo below, so a flag that stays true for several
        // frames is charged on each of them.
        isCanFront = Cannonball_front.CanFrontFired;
        isCanSidesLeft = Cannonball_left.CanLeftFired;
        isCanSidesRight = Cannonball_right.CanRightFired;
        isRocketFired = shoot_rocket.RocketFired;
        isFireFront = shoot_fire_front.IsFiredFront;
        isFireLeft = shoot_fire_left.IsFiredLeft;
        isFireRight = shoot_fire_right.IsFiredRight;
        isIceFront = shoot_ice_front.IsFiredFront;
        isIceLeft = shoot_ice_left.IsFiredLeft;
        isIceRight = shoot_ice_right.IsFiredRight;
        isMineFired = drop_mine.MineFired;
        isLaserFired = lasergun.LaserFired;
        Weapon = SwitchWeapons.changeWeapons;
        Text text = (Text)GameObject.Find("Ammo").GetComponent(typeof(Text));
        // The cannon icon is found here only for coloring; it has no powerup toggle above.
        RawImage cannonIcon = (RawImage)GameObject.Find("Weapons_cannon_single").GetComponent(typeof(RawImage));
        RawImage rocketIcon = (RawImage)GameObject.Find("Weapons_rocket").GetComponent(typeof(RawImage));
        RawImage fireIcon = (RawImage)GameObject.Find("Weapons_fire").GetComponent(typeof(RawImage));
        RawImage iceIcon = (RawImage)GameObject.Find("Weapons_ice").GetComponent(typeof(RawImage));
        RawImage mineIcon = (RawImage)GameObject.Find("Weapons_mine").GetComponent(typeof(RawImage));
        RawImage laserIcon = (RawImage)GameObject.Find("Weapons_oil").GetComponent(typeof(RawImage));
        RawImage stunIcon = (RawImage)GameObject.Find("Weapons_electricball").GetComponent(typeof(RawImage));
        RawImage thunderIcon = (RawImage)GameObject.Find("Weapons_thunder").GetComponent(typeof(RawImage));
        RawImage ammoBar = (RawImage)GameObject.Find("bar_ammo").GetComponent(typeof(RawImage));
        // Bar width uses the counts before this frame's shots and caps, so it can trail the text
        // by one frame. Integer division truncates: 150 cannon balls give 150 / 8 = 18, and the
        // cap of 800 gives 100.
        if (Weapon == 2.0)
        {
            ammoBar.rectTransform.sizeDelta = new Vector2(CanAmmo / 8, 100);
        }
        if (Weapon == 3.0)
        {
            // Rockets scale by 2, so the cap of 50 gives 100 and the start of 10 gives 20.
            ammoBar.rectTransform.sizeDelta = new Vector2(RocketAmmo * 2, 100);
        }
        if (Weapon == 4.0)
        {
            // The fire cap of 600/6 gives 100.
            ammoBar.rectTransform.sizeDelta = new Vector2(FireAmmo / 6, 100);
        }
        if (Weapon == 5.0)
        {
            // Ice cap 400 / 4 = 100; the start of 60 gives 15.
            ammoBar.rectTransform.sizeDelta = new Vector2(IceAmmo / 4, 100);
        }
        if (Weapon == 6.0)
        {
            // Mines scale by 5: the cap of 20 gives 100, the start of 15 gives 75.
            ammoBar.rectTransform.sizeDelta = new Vector2(MineAmmo * 5, 100);
        }
        if (Weapon == 7.0)
        {
            // Laser cap 500 / 5 = 100; the start of 200 gives 40.
            ammoBar.rectTransform.sizeDelta = new Vector2(LaserAmmo / 5, 100);
        }
        if (Weapon == 8.0)
        {
            // Stun uses the count as the width, so its cap of 70 reaches at most 70.
            ammoBar.rectTransform.sizeDelta = new Vector2(StunAmmo, 100);
        }
        if (Weapon == 9.0)
        {
            // Thunder scales by 5, so its cap of 20 gives 100.
            ammoBar.rectTransform.sizeDelta = new Vector2(ThunAmmo * 5, 100);
        }
        // Shots cost ammo whichever weapon is selected: one per front cannon shot, three per side
        // volley, one per rocket, mine or laser shot, and one per fire or ice shot from each side.
        // Both side volleys in one frame cost 6.
        if (isCanFront)
        {
            CanAmmo -= 1;
        }
        if (isCanSidesLeft)
        {
            CanAmmo -= 3;
        }
        if (isCanSidesRight)
        {
            CanAmmo -= 3;
        }
        if (isRocketFired)
        {
            RocketAmmo -= 1;
        }
        if (isFireFront)
        {
            FireAmmo -= 1;
        }
        if (isFireLeft)
        {
            FireAmmo -= 1;
        }
        if (isFireRight)
        {
            FireAmmo -= 1;
        }
        if (isIceFront)
        {
            IceAmmo -= 1;
        }
        if (isIceLeft)
        {
            IceAmmo -= 1;
        }
        if (isIceRight)
        {
            IceAmmo -= 1;
        }
        if (isMineFired)
        {
            MineAmmo -= 1;
        }
        if (isLaserFired)
        {
            LaserAmmo -= 1;
        }
        // Caps run after deductions, which also trims pickups that went over: 45 rockets plus 10
        // from RocketsAmmo become 55, then 50 here.
        if (CanAmmo > 800)
        {
            CanAmmo = 800;
        }
        if (RocketAmmo > 50)
        {
            RocketAmmo = 50;
        }
        if (FireAmmo > 600)
        {
            FireAmmo = 600;
        }
        if (IceAmmo > 400)
        {
            IceAmmo = 400;
        }
        if (MineAmmo > 20)
        {
            MineAmmo = 20;
        }
        if (LaserAmmo > 500)
        {
            LaserAmmo = 500;
        }
        if (StunAmmo > 70)
        {
            StunAmmo = 70;
        }
        if (ThunAmmo > 20)
        {
            ThunAmmo = 20;
        }
        // Empty handling covers only the selected weapon: a count at or below zero is set to 0,
        // its icon turns black, its Out flag is set and setRed is broadcast.
        if ((CanAmmo <= 0) && (Weapon == 2.0))
        {
            CanAmmo = 0;
            CanOut = true;
            cannonIcon.color = Color.black;
            this.BroadcastMessage("setRed");
            // The cannon is the only weapon whose empty case also broadcasts a refill method,
            // AddCannonAmmo.
            this.BroadcastMessage("AddCannonAmmo");
        }
        if ((RocketAmmo <= 0) && (Weapon == 3.0))
        {
            RocketAmmo = 0;
            RocketOut = true;
            rocketIcon.color = Color.black;
            this.BroadcastMessage("setRed");
        }
        if ((FireAmmo <= 0) && (Weapon == 4.0))
        {
            FireAmmo = 0;
            FireOut = true;
            fireIcon.color = Color.black;
            this.BroadcastMessage("setRed");
        }
        if ((IceAmmo <= 0) && (Weapon == 5.0))
        {
            IceAmmo = 0;
            IceOut = true;
            iceIcon.color = Color.black;
            this.BroadcastMessage("setRed");
        }
        if ((MineAmmo <= 0) && (Weapon == 6.0))
        {
            MineAmmo = 0;
            MineOut = true;
            mineIcon.color = Color.black;
            this.BroadcastMessage("setRed");
        }
        if ((LaserAmmo <= 0) && (Weapon == 7.0))
        {
            LaserAmmo = 0;
            LaserOut = true;
            laserIcon.color = Color.black;
            this.BroadcastMessage("setRed");
        }
        if ((StunAmmo <= 0) && (Weapon == 8.0))
        {
            StunAmmo = 0;
            StunOut = true;
            stunIcon.color = Color.black;
            this.BroadcastMessage("setRed");
        }
        if ((ThunAmmo <= 0) && (Weapon == 9.0))
        {
            ThunAmmo = 0;
            ThunOut = true;
            thunderIcon.color = Color.black;
            this.BroadcastMessage("setRed");
        }
        // These run after the empty checks, so a selected weapon with ammo gets a white icon,
        // yellow text and a cleared Out flag on every frame, undoing an earlier empty state once
        // ammo is added.
        if ((CanAmmo > 0) && (Weapon == 2.0))
        {
            cannonIcon.color = Color.white;
            this.BroadcastMessage("setYellow");
            CanOut = false;
        }
        if ((RocketAmmo > 0) && (Weapon == 3.0))
        {
            rocketIcon.color = Color.white;
            this.BroadcastMessage("setYellow");
            RocketOut = false;
        }
        if ((FireAmmo > 0) && (Weapon == 4.0))
        {
            fireIcon.color = Color.white;
            this.BroadcastMessage("setYellow");
            FireOut = false;
        }
        if ((IceAmmo > 0) && (Weapon == 5.0))
        {
            iceIcon.color = Color.white;
            this.BroadcastMessage("setYellow");
            IceOut = false;
        }
        if ((MineAmmo > 0) && (Weapon == 6.0))
        {
            mineIcon.color = Color.white;
            this.BroadcastMessage("setYellow");
            MineOut = false;
        }
        if ((LaserAmmo > 0) && (Weapon == 7.0))
        {
            laserIcon.color = Color.white;
            this.BroadcastMessage("setYellow");
            LaserOut = false;
        }
        if ((StunAmmo > 0) && (Weapon == 8.0))
        {
            stunIcon.color = Color.white;
            this.BroadcastMessage("setYellow");
            StunOut = false;
        }
        if ((ThunAmmo > 0) && (Weapon == 9.0))
        {
            thunderIcon.color = Color.white;
            this.BroadcastMessage("setYellow");
            ThunOut = false;
        }
        // The text is the count in decimal, for example 18 becomes "18".
        if (Weapon == 2.0)
        {
            text.text = CanAmmo.ToString();
        }
        if (Weapon == 3.0)
        {
            text.text = RocketAmmo.ToString();
        }
        if (Weapon == 4.0)
        {
            text.text = FireAmmo.ToString();
        }
        if (Weapon == 5.0)
        {
            text.text = IceAmmo.ToString();
        }
        if (Weapon == 6.0)
        {
            text.text = MineAmmo.ToString();
        }
        if (Weapon == 7.0)
        {
            text.text = LaserAmmo.ToString();
        }
        if (Weapon == 8.0)
        {
            text.text = StunAmmo.ToString();
        }
        if (Weapon == 9.0)
        {
            text.text = ThunAmmo.ToString();
        }
    }
    
    /// <summary>
    /// When no wait is running, sets the cannon count to 1 rather than adding to it, before the
    /// first yield, then holds SetAmmo true for 4 s so runs in that window leave the count alone.
    /// </summary>
    public virtual IEnumerator AddCannonAmmo()
    {
        if (!SetAmmo)
        {
            SetAmmo = true;
            CanAmmo = 1;
            yield return new WaitForSeconds(4);
            SetAmmo = false;
        }
    }
    
    /// <summary>
    /// Pickup handlers add a fixed amount with no cap here; the next Update trims it, so 780 cannon
    /// balls plus 50 become 830, then 800.
    /// </summary>
    public virtual void CannonAmmo()
    {
        CanAmmo += 50;
    }
    
    public virtual void RocketsAmmo()
    {
        // Ten rockets per pickup; from the cap of 50 the extra is cut off the next frame.
        RocketAmmo += 10;
    }
    
    public virtual void FiresAmmo()
    {
        // Fire gains 50 per pickup, capped at 600 on the next frame.
        FireAmmo += 50;
    }
    
    public virtual void IcesAmmo()
    {
        // Ice gains 70, so 350 becomes 420 and is then cut to 400.
        IceAmmo += 70;
    }
    
    public virtual void MinesAmmo()
    {
        // Mines gain 5, so 18 becomes 23 and is then cut to 20.
        MineAmmo += 5;
    }
    
    public virtual void LasersAmmo()
    {
        // Laser gains 40, so 480 becomes 520 and is then cut to 500.
        LaserAmmo += 40;
    }
    
    public virtual void Main()
    {
    }
}
