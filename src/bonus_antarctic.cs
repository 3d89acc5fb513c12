/*
 * Empty MonoBehaviour with no members; attaching it adds no behaviour.
 */
using UnityEngine;
 
[System.Serializable]
public class bonus_antarctic : MonoBehaviour
{
}
