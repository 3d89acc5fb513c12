using UnityEngine;

/// <summary>
/// Sink flag of the small enemy boat; sink_ship_effect plays its sound when it becomes 1.
/// </summary>
public class small_boat_damage : MonoBehaviour
{
	public static float ifSank;
}
