// Does the engine's part for one run of the single-player scene: builds the objects the scripts
// look up, presses the craft-one button, runs ten seconds at 60 frames a second with a few
// touches, and prints a line a second.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Each object is made at the top of the hierarchy, so the position given is its world place,
    /// and the constructor adds it to the engine's scene list.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static void Main()
    {
        // Five waypoint sets of twelve, side by side along x.
        string[] sets = { "", "2", "3", "4", "5" };
        // Names join level, direction and set suffix. Set index 1 with up and forward gives
        // upforward2 at (-100 + 50 + 0, 130, 40), that is (-50, 130, 40); the plain level with the
        // empty suffix gives forward at (-100, 80, 40).
        for (int i = 0; i < sets.Length; i++)
            foreach (var (level, dy) in new[] { ("up", 50), ("down", -50), ("", 0) })
                foreach (var (way, dx, dz) in new[] { ("forward", 0, 40), ("backward", 0, -40), ("left", -20, 0), ("right", 20, 0) })
                    Make(level + way + sets[i], -100 + 50 * i + dx, 80 + dy, dz);

        Image bar = Make("ImageYeh").AddComponent<Image>();
        GameObject explosion = Make("explosion");
        GameObject missileEnemy = Make("missileEnemy");
        missileEnemy.tag = "EnemyMissile";
        GameObject missilePrefab = Make("missilePrefab");

        GameObject craft = Make("SpaceCraft", 0, 80, -120);
        craft.AddComponent<Collider>();
        PlayerHealth health = craft.AddComponent<PlayerHealth>();
        health.canv_barier = Make("canvasBarier").transform;
        // Setting active through the transform clears the object's own flag, so the warning object
        // is left out of scene searches and the per-second line prints off.
        health.canv_barier.active = false;
        health.parti = explosion.transform;
        health.pause = Make("pause").transform;
        health.gameover = Make("gameover").transform;
        health.gameover.active = false;

        Type[] movers = { typeof(AImovement), typeof(AImovement2), typeof(AImovement3), typeof(AImovement4), typeof(AImovement5) };
        var enemies = new Transform[movers.Length];
        for (int n = 1; n <= movers.Length; n++)
        {
            GameObject enemy = Make("Enemy" + n);
            enemy.tag = "Enemy";
            enemy.AddComponent(movers[n - 1]);
            enemy.AddComponent<EnemyHealth>().particle = explosion.transform;
            GameObject sphere = Make("Sphere" + n);
            sphere.transform.parent = enemy.transform;
            FollowingScriptEnemy chase = sphere.AddComponent<FollowingScriptEnemy>();
            chase.enemyTransform = enemy.transform;
            chase.bullet = missileEnemy.transform;
            chase.bulletSpawn = sphere.transform;
            chase.enemynum = n;
            // Prefab marks the enemy and its child sphere alike, so neither updates nor is found
            // until cloned. A clone's sphere keeps the name Sphere1, and its enemyTransform and
            // bulletSpawn point at the clone's own copies, while bullet stays on the missile
            // prefab.
            Engine.Prefab(enemy);
            enemies[n - 1] = enemy.transform;
        }
        // As prefabs these are skipped by Find and by tag searches, so the EnemyMissile loop below
        // sees only spawned clones, which keep the tag.
        Engine.Prefab(explosion);
        Engine.Prefab(missileEnemy);
        Engine.Prefab(missilePrefab);

        // The spawner brings enemies in at (0, 80, 0), one a frame, and only while SpawningEnemy.x
        // is 1.
        Make("Spawner", 0, 80, 0).AddComponent<SpawningEnemy>().enemies = enemies;
        Make("Timer").AddComponent<timerr>();
        GameObject label = Make("Score");
        Text score = label.AddComponent<Text>();
        label.AddComponent<highScore>();
        GameObject pickup = Make("healthPickup");
        pickup.AddComponent<healthcolide>().desob = pickup;
        GameObject special = Make("specialBullet");
        special.AddComponent<SpecialBullet>().desob = special;
        GameObject wall = Make("wallbarier");
        wall.tag = "wallbarier";

        // Called before the first Engine.Frame, so it runs ahead of every script's Start.
        Make("CraftOne").AddComponent<choiceCraftIsOne>().selectCraft();

        for (int frame = 1; frame <= 600; frame++)
        {
            // Frame n ends at n sixtieths of a second, so frames 181 to 300 cover seconds 3 to 5
            // and frame 600 ends the tenth second.
            Engine.Frame(1 / 60f);
            // Seconds 3 to 5: the craft inside enemy 1's trigger, and its missiles hit the craft.
            if (frame > 180 && frame <= 300) Engine.Stay(GameObject.Find("Sphere1"), craft);
            foreach (GameObject missile in GameObject.FindGameObjectsWithTag("EnemyMissile"))
            {
                Engine.Touch(craft, missile);
                // The destroyed missile is removed at the start of the next Engine.Frame, before
                // this loop runs again, so it touches the craft only once.
                GameObject.Destroy(missile);
            }
            // Missiles hit enemy 2 until it dies.
            if (frame == 330 || frame == 340 || frame == 350)
            {
                GameObject target = GameObject.Find("Enemy2(Clone)");
                // The copy is a live scene object named missilePrefab(Clone), the same name the
                // EnemyHealth tests hit with.
                GameObject missile = GameObject.Instantiate(missilePrefab, target.transform.position, Quaternion.identity);
                Engine.Touch(target, missile);
                GameObject.Destroy(missile);
            }
            if (frame == 400) Engine.Touch(craft, wall);
            if (frame == 450) Engine.Touch(pickup, craft);
            if (frame == 500) Engine.Touch(special, craft);

            if (frame % 60 == 0)
            {
                // Prefab enemies are left out, so only live clones are listed, each name without
                // (Clone) and its position to one decimal.
                string where = string.Join(" ", GameObject.FindGameObjectsWithTag("Enemy").Select(e => e.name.Replace("(Clone)", "") + e.transform.position));
                Console.WriteLine($"{frame / 60,2}s bar {bar.fillAmount:F2} score {score.text} enemies {SpawningEnemy.spawningcount} warning {(health.canv_barier.active ? "on " : "off")} special {SpecialBullet.openSP} | {where}");
            }
        }
    }
}
