using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Kills of the run, written each frame into the Text on this object, the score label.
/// </summary>
[System.Serializable]
public class highScore : MonoBehaviour
{
    [System.NonSerialized]
    public static int Score;

    public void Update()
    {
        GetComponent<Text>().text = Score.ToString();
    }
}
