/*
 * Empty MonoBehaviour with no members; it adds no behaviour at all.
 */
using UnityEngine;
 
[System.Serializable]
public class bonus_indian : MonoBehaviour
{
}
