using UnityEngine;
using Xunit;

// Scripts keep static state: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh scene, run at 60 frames a second.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
    }

    protected static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    protected static GameObject Prefab(string name)
    {
        GameObject prefab = Make(name);
        Engine.Prefab(prefab);
        return prefab;
    }

    protected static void Run(float seconds)
    {
        for (int frame = 0; frame < System.Math.Round(seconds * 60); frame++) Engine.Frame(1 / 60f);
    }

    protected static float Distance(GameObject a, Vector3 b)
    {
        Vector3 d = a.transform.position - b;
        return System.MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }
}
