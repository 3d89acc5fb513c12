/*
 * Empty MonoBehaviour with no fields or methods, so it does nothing.
 */
using UnityEngine;
 
[System.Serializable]
public class bonus_caribbean : MonoBehaviour
{
}
