using UnityEngine;

/// <summary>
/// The craft picked in the menu; EnemyHealth reads it to set the missile damage.
/// </summary>
[System.Serializable]
public class SelectCraft : MonoBehaviour
{
    [System.NonSerialized]
    public static int choice;
}
