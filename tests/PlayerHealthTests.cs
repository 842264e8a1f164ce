/*
 * Drives a player health script against a scene with a fill bar, a craft, warning, pause and
 * game-over objects and five chasers, then feeds it collisions chosen by name and tag. Each hit
 * should shrink the shared static fill, which the bar mirrors, and an empty bar should spawn an
 * explosion, remove the craft, show game over and stop every chaser.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerHealthTests : SceneTest
{
    Image bar;
    GameObject craft;
    PlayerHealth health;
    FollowingScriptEnemy[] chasers = new FollowingScriptEnemy[5];

    public PlayerHealthTests()
    {
        // The fill is static and outlives a test, so it is set back to full first.
        PlayerHealth.amountfill = 1;
        bar = Make("ImageYeh").AddComponent<Image>();
        craft = Make("SpaceCraft");
        health = craft.AddComponent<PlayerHealth>();
        health.canv_barier = Make("canvasBarier").transform;
        health.canv_barier.active = false;
        // Registering the explosion as a prefab is what lets an explosion clone appear when the
        // craft dies.
        health.parti = Prefab("explosion").transform;
        health.pause = Make("pause").transform;
        health.gameover = Make("gameover").transform;
        health.gameover.active = false;
        for (int n = 1; n <= 5; n++) chasers[n - 1] = Make("Sphere" + n).AddComponent<FollowingScriptEnemy>();
        Engine.Frame(1 / 60f);
    }

    void Hit(string name, string tag = "Untagged")
    {
        GameObject other = Make(name);
        other.tag = tag;
        Engine.Touch(craft, other);
    }

    [Fact]
    public void HitsLowerTheGreenBarAndAnEmptyBarEndsTheGame()
    {
        Assert.Equal(0, bar.color.r);
        Assert.True(bar.color.g >= 1);

        Hit("missileEnemy(Clone)");
        // Starting from 1, a missile takes 0.12, then an enemy hit and a barier hit take 0.03
        // each, leaving 0.82.
        Assert.Equal(0.88f, bar.fillAmount, 4);
        Hit("Enemy3(Clone)");
        Assert.Equal(0.85f, bar.fillAmount, 4);
        Hit("rock", "barier");
        Assert.Equal(0.82f, bar.fillAmount, 4);
        Assert.Equal(bar.fillAmount, PlayerHealth.amountfill);

        // Seven more missiles take 0.84 from 0.82, which empties the bar.
        for (int i = 0; i < 7; i++) Hit("missileEnemy(Clone)");
        Engine.Frame(1 / 60f);
        Assert.NotNull(GameObject.Find("explosion(Clone)"));
        Assert.Null(GameObject.Find("SpaceCraft"));
        Assert.False(health.pause.active);
        Assert.True(health.gameover.active);
        Assert.All(chasers, c => Assert.False(c.enabled));
    }

    [Fact]
    public void WallShowsTheWarningForTwoSeconds()
    {
        Hit("wallbarier", "wallbarier");
        Assert.Equal(0.97f, bar.fillAmount, 4);
        Assert.True(health.canv_barier.active);
        // After 114 frames the warning is still up, and after 126 frames it is gone.
        Run(1.9f);
        Assert.True(health.canv_barier.active);
        Run(0.2f);
        Assert.False(health.canv_barier.active);
    }
}
