/*
 * Tests the two pickups, each given itself as desob. The healthcolide pickup raises the bar when
 * touched and, touched or not, is gone after a set time. SpecialBullet sets openSP and goes only
 * when the craft touches it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickupTests : SceneTest
{
    static GameObject Pickup<T>(string name) where T : Component
    {
        GameObject pickup = Make(name);
        // dynamic lets one helper set desob on either script type.
        dynamic script = pickup.AddComponent<T>();
        script.desob = pickup;
        return pickup;
    }

    [Fact]
    public void HealthPickupHealsTheBarAndExpiresUntouched()
    {
        Image bar = Make("ImageYeh").AddComponent<Image>();
        bar.fillAmount = 0.5f;
        GameObject craft = Make("SpaceCraft");
        GameObject touched = Pickup<healthcolide>("touched");
        Pickup<healthcolide>("untouched");
        Engine.Frame(1 / 60f);

        Engine.Touch(touched, craft);
        // 0.5 becomes 0.8, so a pickup adds 0.3 here.
        Assert.Equal(0.8f, bar.fillAmount, 4);
        Assert.Equal(bar.fillAmount, PlayerHealth.amountfill);
        Run(17.8f);
        Assert.Null(GameObject.Find("touched"));
        Assert.NotNull(GameObject.Find("untouched"));
        // The untouched pickup outlasts 17.8 s of running but not another 0.3.
        Run(0.3f);
        Assert.Null(GameObject.Find("untouched"));
    }

    [Fact]
    public void OnlyTheCraftOpensTheSpecialBullets()
    {
        SpecialBullet.openSP = 0;
        GameObject craft = Make("SpaceCraft");
        GameObject pickup = Pickup<SpecialBullet>("special");

        Engine.Touch(pickup, Make("rock"));
        Engine.Frame(1 / 60f);
        Assert.Equal(0, SpecialBullet.openSP);
        Assert.NotNull(GameObject.Find("special"));

        Engine.Touch(pickup, craft);
        Engine.Frame(1 / 60f);
        Assert.Equal(1, SpecialBullet.openSP);
        Assert.Null(GameObject.Find("special"));
    }
}
