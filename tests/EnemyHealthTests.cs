/*
 * Checks EnemyHealth kills against SelectCraft.choice. With choice 1, three missile hits kill and
 * rams do not; with choice 3, one hit kills. A kill adds to the score label, spawns an explosion
 * clone and frees a spawner slot.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyHealthTests : SceneTest
{
    static GameObject Enemy(string name, GameObject particle)
    {
        GameObject enemy = Make(name, 10, 80, 0);
        enemy.AddComponent<EnemyHealth>().particle = particle.transform;
        return enemy;
    }

    /// <summary>
    /// Each hit comes from a fresh object named as a spawned player missile.
    /// </summary>
    static void Hit(GameObject enemy) => Engine.Touch(enemy, Make("missilePrefab(Clone)"));

    [Fact]
    public void MissilesKillByTheChosenCraftsDamageForScore()
    {
        GameObject label = Make("Score");
        Text text = label.AddComponent<Text>();
        label.AddComponent<highScore>();
        GameObject particle = Prefab("explosion");
        highScore.Score = 0;
        // With five slots taken, the kill shows as a drop to 4.
        SpawningEnemy.spawningcount = 5;

        SelectCraft.choice = 1;
        GameObject enemy = Enemy("Enemy1(Clone)", particle);
        // A frame first, so any Start the script has runs before the hits.
        Engine.Frame(1 / 60f);
        Hit(enemy);
        Hit(enemy);
        // Rams take it below zero but never kill.
        Engine.Touch(enemy, Make("SPlayer"));
        Engine.Touch(enemy, Make("SPlayer"));
        Engine.Frame(1 / 60f);
        Assert.NotNull(GameObject.Find("Enemy1(Clone)"));

        Hit(enemy);
        Engine.Frame(1 / 60f);
        Assert.Null(GameObject.Find("Enemy1(Clone)"));
        Assert.NotNull(GameObject.Find("explosion(Clone)"));
        Assert.Equal("1", text.text);
        Assert.Equal(4, SpawningEnemy.spawningcount);

        SelectCraft.choice = 3;
        Enemy("Enemy3(Clone)", particle);
        Engine.Frame(1 / 60f);
        Hit(GameObject.Find("Enemy3(Clone)"));
        Engine.Frame(1 / 60f);
        Assert.Null(GameObject.Find("Enemy3(Clone)"));
    }
}
