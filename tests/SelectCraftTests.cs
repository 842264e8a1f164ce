/*
 * Checks that picking craft one after a run with craft three resets the static damage, fill and
 * score. It then expects the spawner to produce all five enemy prefabs in order, and to refill the
 * enemy count after one enemy is destroyed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectCraftTests : SceneTest
{
    [Fact]
    public void CraftOneAfterARunWithCraftThreeStartsAFreshRun()
    {
        SelectCraft.choice = 3;
        EnemyHealth.damage = 22;
        PlayerHealth.amountfill = 0.4f;
        highScore.Score = 6;
        SpawningEnemy.x = 0;
        GameObject particle = Prefab("explosion");
        var enemies = new Transform[5];
        for (int n = 1; n <= 5; n++)
        {
            GameObject enemy = Make("Enemy" + n);
            enemy.tag = "Enemy";
            enemy.AddComponent<EnemyHealth>().particle = particle.transform;
            Engine.Prefab(enemy);
            enemies[n - 1] = enemy.transform;
        }
        Make("Spawner").AddComponent<SpawningEnemy>().enemies = enemies;
        // With these leftover values, the spawner must stay idle for six frames.
        Run(0.1f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));

        Make("CraftOne").AddComponent<choiceCraftIsOne>().selectCraft();
        Run(0.2f);
        GameObject[] spawned = GameObject.FindGameObjectsWithTag("Enemy");
        Assert.Equal(new[] { "Enemy1(Clone)", "Enemy2(Clone)", "Enemy3(Clone)", "Enemy4(Clone)", "Enemy5(Clone)" }, spawned.Select(e => e.name));
        Assert.Equal(7, EnemyHealth.damage);
        Assert.Equal(1, PlayerHealth.amountfill);
        Assert.Equal(0, highScore.Score);

        // Zero health plus a missile touch removes this enemy, so a count back at five shows that
        // a new one spawned within six frames.
        spawned[1].GetComponent<EnemyHealth>().health = 0;
        Engine.Touch(spawned[1], Make("missilePrefab(Clone)"));
        Run(0.1f);
        GameObject[] now = GameObject.FindGameObjectsWithTag("Enemy");
        Assert.Equal(5, now.Length);
        Assert.DoesNotContain(spawned[1], now);
    }
}
