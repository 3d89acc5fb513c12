using UnityEngine;

/// <summary>
/// Sink flag of the Indian world's enemy boat; sink_ship_effect plays its sound when it becomes 1.
/// </summary>
public class boat_enemy_1 : MonoBehaviour
{
	public static float ifSank;
}
