/*
 * Covers PlayerHealth1 over a NetworkView. Hits on a proxy ship leave the shared fill alone, and
 * nine hits on the owned ship empty it. The next frame puts that ship on a tagged spawn point with
 * a full bar and one explosion. A hit followed by a health-tagged pickup then leaves the bar at
 * 0.9.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NetworkedHealthTests : SceneTest
{
    [Fact]
    public void EmptyBarRespawnsTheOwnerOnASpawnPointAndAPickupHeals()
    {
        // amountfill is static and shared by every PlayerHealth1, so it is reset before this test.
        PlayerHealth1.amountfill = 1;
        Image bar = Make("bar").AddComponent<Image>();
        GameObject explosion = Prefab("explosion");
        explosion.tag = "fx";
        // Another player's ship, as this peer sees it: hits on it leave this player's health alone.
        GameObject other = Make("MPCraft", -5, 5, 5);
        Engine.Proxy(other.AddComponent<NetworkView>());
        PlayerHealth1 otherHealth = other.AddComponent<PlayerHealth1>();
        otherHealth.healthBar = bar;
        otherHealth.parti = explosion.transform;
        Engine.Touch(other, Make("mp_missile(Clone)"));
        Assert.Equal(1, PlayerHealth1.amountfill);
        GameObject craft = Make("MPCraft", 5, 5, 5);
        craft.AddComponent<NetworkView>();
        PlayerHealth1 health = craft.AddComponent<PlayerHealth1>();
        health.healthBar = bar;
        health.parti = explosion.transform;
        GameObject[] points = { Make("spawn1", 100, 50, 0), Make("spawn2", -100, 50, 0) };
        foreach (GameObject point in points)
        {
            point.tag = "Spawnpoint";
            // Both points get the same rotation, so comparing with the first holds whichever point
            // is picked.
            point.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
        }

        for (int i = 0; i < 9; i++) Engine.Touch(craft, Make("mp_missile(Clone)"));
        Assert.Equal(0, PlayerHealth1.amountfill);
        Engine.Frame(1 / 60f);
        Assert.Contains(craft.transform.position, points.Select(p => p.transform.position));
        Assert.Equal(points[0].transform.rotation, craft.transform.rotation);
        Assert.Equal(1, bar.fillAmount);
        Assert.Equal(1, PlayerHealth1.amountfill);
        // Only the owned ship explodes and respawns, once.
        Assert.Single(GameObject.FindGameObjectsWithTag("fx"));
        // The proxy ship is not moved by the respawn.
        Assert.Equal(new Vector3(-5, 5, 5), other.transform.position);

        Engine.Touch(craft, Make("mp_missile(Clone)"));
        GameObject pickup = Make("pickup");
        pickup.tag = "health";
        Engine.Touch(craft, pickup);
        Assert.Equal(0.9f, bar.fillAmount);
        Assert.Equal(0.9f, PlayerHealth1.amountfill);
    }
}
