/*
 * Drives FollowingScriptEnemy through one trigger sphere: five enemies, each with a sphere child
 * at its own place, share a missile prefab and a craft at (30, 90, 100). The test first checks the
 * timerr reset, then calls Engine.Stay by hand with chosen clock values and craft places, reading
 * the distance, missile clones and the static check, and ends by destroying the craft.
 */
using UnityEngine;
using Xunit;

public class ChaseTests : SceneTest
{
    [Fact]
    public void EnemyChasesAndFiresInItsWindowAndStopsOnceTheCraftIsGone()
    {
        GameObject craft = Make("SpaceCraft", 30, 90, 100);
        craft.AddComponent<Collider>();
        GameObject missile = Prefab("missileEnemy");
        var chasers = new FollowingScriptEnemy[5];
        for (int n = 1; n <= 5; n++)
        {
            GameObject enemy = Make("Enemy" + n, 20 * n, 80, 0);
            GameObject sphere = Make("Sphere" + n, 20 * n, 80, 0);
            sphere.transform.parent = enemy.transform;
            chasers[n - 1] = sphere.AddComponent<FollowingScriptEnemy>();
            chasers[n - 1].enemyTransform = enemy.transform;
            chasers[n - 1].bullet = missile.transform;
            chasers[n - 1].bulletSpawn = sphere.transform;
            chasers[n - 1].enemynum = n;
        }
        GameObject first = GameObject.Find("Enemy1"), trigger = GameObject.Find("Sphere1");
        Make("Timer").AddComponent<timerr>();
        timerr.timer = 0;
        // The firing clock goes back to 0 past one second.
        Run(1.05f);
        Assert.InRange(timerr.timer, 0, 0.1f);

        FollowingScriptEnemy.check = 0;
        timerr.timer = 0.5f;
        // Enemy1 at (20, 80, 0) faces along (10, 10, 100), straight at the craft, so a forward
        // step shortens the distance by its full length.
        first.transform.rotation = Quaternion.LookRotation(craft.transform.position - first.transform.position);
        float before = Distance(first, craft.transform.position);
        Engine.Stay(trigger, craft);
        // Facing the craft, the step forward of 7 units a second goes all the way toward it.
        Assert.Equal(before - 7 / 60f, Distance(first, craft.transform.position), 3);
        Assert.Null(GameObject.Find("missileEnemy(Clone)"));
        Assert.Equal(1, FollowingScriptEnemy.check);

        timerr.timer = 0.01f;
        Engine.Stay(trigger, craft);
        Assert.NotNull(GameObject.Find("missileEnemy(Clone)"));

        // Within 16 units on x and z it holds its place.
        craft.transform.position = new Vector3(first.transform.position.x + 10, 90, first.transform.position.z + 10);
        Vector3 close = first.transform.position;
        Engine.Stay(trigger, craft);
        Assert.Equal(close, first.transform.position);

        GameObject rock = Make("rock");
        rock.AddComponent<Collider>();
        // A collider that is not the craft sets check back to 0.
        Engine.Stay(trigger, rock);
        Assert.Equal(0, FollowingScriptEnemy.check);

        GameObject.Destroy(craft);
        Engine.Frame(1 / 60f);
        Assert.All(chasers, c => Assert.False(c.enabled));
    }
}
