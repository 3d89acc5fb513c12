using UnityEngine;

/// <summary>
/// Shared touch-fire flags for the left, right and forward weapons, read by drop_mine and the
/// shoot_fire and shoot_ice scripts.
/// </summary>
public class fire_weapons : MonoBehaviour
{
	public static bool FireLeft;
	public static bool FireRight;
	public static bool FireForward;
}
