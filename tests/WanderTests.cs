/*
 * Runs each of the five waypoint movers over its own named set of twelve waypoints, three heights
 * by four directions. It checks the chosen target, the step size, the push back up from below and
 * the freeze while the static check flag is set.
 */
using System;
using UnityEngine;
using Xunit;

public class WanderTests : SceneTest
{
    static readonly string[] levels = { "up", "down", "" };
    static readonly string[] ways = { "forward", "backward", "left", "right" };

    [Theory]
    [InlineData(typeof(AImovement), "")]
    [InlineData(typeof(AImovement2), "2")]
    [InlineData(typeof(AImovement3), "3")]
    [InlineData(typeof(AImovement4), "4")]
    [InlineData(typeof(AImovement5), "5")]
    public void EnemyMovesToItsPickedWaypointIsPushedBackInAndHoldsWhileChecked(Type mover, string set)
    {
        FollowingScriptEnemy.check = 0;
        for (int l = 0; l < levels.Length; l++)
            for (int w = 0; w < ways.Length; w++)
                Make(levels[l] + ways[w] + set, new[] { 0, 0, -50, 50 }[w], new[] { 120, 40, 80 }[l], new[] { 50, -50, 0, 0 }[w]);
        GameObject enemy = Make("Enemy", 0, 80, 0);
        dynamic ai = enemy.AddComponent(mover);

        Run(2.1f);
        // Both picks are one-based indices into levels and ways.
        int level = ai.currentNumber, way = ai.currentPosition;
        Vector3 target = GameObject.Find(levels[level - 1] + ways[way - 1] + set).transform.position;
        float before = Distance(enemy, target);
        Engine.Frame(1 / 60f);
        Assert.Equal(before - 0.5f, Distance(enemy, target), 3);

        enemy.transform.position = new Vector3(0, -3, 0);
        Engine.Frame(1 / 60f);
        Assert.InRange(enemy.transform.position.y, 1.5f, 2.5f);

        FollowingScriptEnemy.check = 1;
        Vector3 held = enemy.transform.position;
        Engine.Frame(1 / 60f);
        Assert.Equal(held, enemy.transform.position);
    }
}
