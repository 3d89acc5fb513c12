/*
 * Empty MonoBehaviour; it declares no members and adds no behaviour.
 */
using UnityEngine;
 
[System.Serializable]

public class bonus_egyptian : MonoBehaviour
{
}
