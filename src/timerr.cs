using UnityEngine;

/// <summary>
/// Shared firing clock: counts frame time and goes back to 0 past one second, so the firing
/// windows in FollowingScriptEnemy come round in turn.
/// </summary>
[System.Serializable]
public class timerr : MonoBehaviour
{
    [System.NonSerialized]
    public static float timer;

    public void Update()
    {
        timer += Time.deltaTime;
        if( timer > 1 )timer = 0;
    }
}
