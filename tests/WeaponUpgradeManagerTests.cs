/*
 * Runs the weapon upgrade screen through its button handlers on a scene built in memory and checks
 * PlayerPrefs, texts, fill-bar labels and which objects are on. Stored levels use keys made of the
 * weapon name, the stat and "LEVEL", and are set before Open because the screen shows them as soon
 * as the scene is built. Effect timing is tested by calling MonoBehaviour.Step by hand.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// PlayerPrefs and the Instance fields are static, so every test lives in this one class and
/// starts from empty PlayerPrefs and a scene built as the example builds it.
/// </summary>
public class WeaponUpgradeManagerTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this clear gives each test empty PlayerPrefs.
    /// </summary>
    public WeaponUpgradeManagerTests()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Balances must be stored before the scene is built, because switching the menu object on runs
    /// MainMenuManager.OnEnable, which copies CASH and GOLD into the texts.
    /// </summary>
    static Scene Open(string weapon, int cash, int gold)
    {
        PlayerPrefs.SetString("SELECTEDWEAPONFORUPGRADE", weapon);
        PlayerPrefs.SetInt("CASH", cash);
        PlayerPrefs.SetInt("GOLD", gold);
        return new Scene();
    }

    /// <summary>
    /// Joins the price text with the names of the currency and button objects that are on, e.g. "40
    /// gold upgrade".
    /// </summary>
    static string Price(WeaponUpgradeManager screen)
    {
        return screen.priceText.text + " " + Scene.Shown(screen.cashImage, screen.goldImage) + " " + Scene.Shown(screen.upgradeButton, screen.upgradedButton);
    }

    [Fact]
    public void OpeningShowsTheSelectedWeaponItsStoredLevelsAndTheDamagePrice()
    {
        // Burst shows out of 1 and the other bars out of 5. Damage is the tab that is selected on
        // opening.
        PlayerPrefs.SetInt("AK47DAMAGELEVEL", 3);
        PlayerPrefs.SetInt("AK47BURSTLEVEL", 1);
        WeaponUpgradeManager screen = Open("AK47", 0, 0).screen;

        Assert.Equal("AK47", screen.weaponNameText.text);
        Assert.Equal("AK47", Scene.Shown(screen.weapons));
        Assert.Equal("Damage 3/5", Scene.Label(screen.damageFillBar));
        Assert.Equal("Burst 1/1", Scene.Label(screen.burstFillBar));
        Assert.Equal("Bullets 0/5", Scene.Label(screen.bulletFillBar));
        Assert.Equal("Damage", Scene.Shown(screen.buttons));
        Assert.Equal("40 gold upgrade", Price(screen));
    }

    [Fact]
    public void ATabHighlightsItselfAloneAndPricesItsStat()
    {
        // Range is maxed here, so its tab shows the upgraded button instead of a price to pay.
        PlayerPrefs.SetInt("AK47RANGELEVEL", 5);
        WeaponUpgradeManager screen = Open("AK47", 0, 0).screen;

        screen._BurstButton();
        Assert.Equal("Burst", Scene.Shown(screen.buttons));
        Assert.Equal("50 gold upgrade", Price(screen));

        screen._RangeButton();
        Assert.Equal("Range", Scene.Shown(screen.buttons));
        Assert.Equal("upgraded", Scene.Shown(screen.upgradeButton, screen.upgradedButton));
    }

    [Fact]
    public void BuyingAStepRaisesTheLevelChargesTheBalanceAndRedraws()
    {
        // The first AK47 damage step costs 400 cash, 5000 to 4600, and the next step is priced at
        // 700.
        Scene scene = Open("AK47", 5000, 0);
        WeaponUpgradeManager screen = scene.screen;

        screen._UpgradeButton();
        Assert.Equal(1, PlayerPrefs.GetInt("AK47DAMAGELEVEL"));
        Assert.Equal(4600, PlayerPrefs.GetInt("CASH"));
        Assert.Equal("4600", scene.menu.cashText.text);
        Assert.Equal("Damage 1/5", Scene.Label(screen.damageFillBar));
        Assert.Equal("700 cash upgrade", Price(screen));
        Assert.True(screen.burstParticleEffect.activeSelf);

        // Step takes the elapsed time off the routine's wait and resumes it only at zero or below.
        // The effect is still on after 0.2 s and off after 0.3 s in all.
        MonoBehaviour.Step(0.2f);
        Assert.True(screen.burstParticleEffect.activeSelf);
        MonoBehaviour.Step(0.1f);
        Assert.False(screen.burstParticleEffect.activeSelf);
    }

    [Fact]
    public void BackShowsTheWeaponShopAndHidesEveryModel()
    {
        Scene scene = Open("MP5", 0, 0);

        // Back shows the weapon shop, hides this panel and turns off every weapon model.
        scene.screen._BackToWeaponShop();
        Assert.True(scene.shopPanel.activeSelf);
        Assert.False(scene.upgradePanel.activeSelf);
        Assert.Equal("none", Scene.Shown(scene.screen.weapons));
    }

    [Fact]
    public void AnExactBalanceBuysACashStepAndAGoldStep()
    {
        // 300 cash and 30 gold each exactly cover one MP5 step, so both balances reach 0 and the
        // panel stays open.
        Scene scene = Open("MP5", 300, 30);

        scene.screen._UpgradeButton();
        Assert.Equal(0, PlayerPrefs.GetInt("CASH"));
        Assert.Equal(1, PlayerPrefs.GetInt("MP5DAMAGELEVEL"));

        scene.screen._BurstButton();
        scene.screen._UpgradeButton();
        Assert.Equal(0, PlayerPrefs.GetInt("GOLD"));
        Assert.Equal(1, PlayerPrefs.GetInt("MP5BURSTLEVEL"));
        Assert.True(scene.upgradePanel.activeSelf);
    }

    [Fact]
    public void C46IsChargedThePriceItsScreenShows()
    {
        // At 599 cash, one short of the 600 shown, the cash shop opens instead and nothing is
        // charged or stored.
        Scene scene = Open("C46", 599, 0);
        Assert.Equal("600 cash upgrade", Price(scene.screen));

        scene.screen._UpgradeButton();
        Assert.True(scene.menu.cashShopPanel.activeSelf);
        Assert.False(scene.upgradePanel.activeSelf);
        Assert.Equal(599, PlayerPrefs.GetInt("CASH"));
        Assert.Equal(0, PlayerPrefs.GetInt("C46DAMAGELEVEL"));

        PlayerPrefs.SetInt("CASH", 600);
        // Switching the panel back on reopens the screen, as it does when the scene is built.
        scene.upgradePanel.SetActive(true);
        scene.screen._UpgradeButton();
        Assert.Equal(0, PlayerPrefs.GetInt("CASH"));
        Assert.Equal(1, PlayerPrefs.GetInt("C46DAMAGELEVEL"));
    }

    [Fact]
    public void AGoldShortfallOpensTheGoldShopAndStoresNothing()
    {
        // At level 3, 69 gold is too little for the next MSR damage step, so the gold shop opens
        // and neither balance nor level changes.
        PlayerPrefs.SetInt("MSRDAMAGELEVEL", 3);
        Scene scene = Open("MSR", 9999, 69);

        scene.screen._UpgradeButton();
        Assert.True(scene.menu.goldShopPanel.activeSelf);
        Assert.False(scene.upgradePanel.activeSelf);
        Assert.Equal("none", Scene.Shown(scene.screen.weapons));
        Assert.Equal(69, PlayerPrefs.GetInt("GOLD"));
        Assert.Equal(9999, PlayerPrefs.GetInt("CASH"));
        Assert.Equal(3, PlayerPrefs.GetInt("MSRDAMAGELEVEL"));
    }

    [Fact]
    public void AMaxedStatOrAnUnknownWeaponChangesNothing()
    {
        // A maxed stat buys nothing and plays no effect. Glock is not in the weapons list, so
        // nothing is charged and no level is stored.
        PlayerPrefs.SetInt("M4BULLETSLEVEL", 5);
        Scene scene = Open("M4", 9999, 999);
        scene.screen._BulletButton();
        scene.screen._UpgradeButton();
        Assert.Equal(5, PlayerPrefs.GetInt("M4BULLETSLEVEL"));
        Assert.Equal(9999, PlayerPrefs.GetInt("CASH"));
        Assert.Equal(999, PlayerPrefs.GetInt("GOLD"));
        Assert.True(scene.upgradePanel.activeSelf);
        Assert.False(scene.screen.burstParticleEffect.activeSelf);

        scene = Open("Glock", 9999, 999);
        scene.screen._UpgradeButton();
        Assert.Equal(9999, PlayerPrefs.GetInt("CASH"));
        Assert.Equal(999, PlayerPrefs.GetInt("GOLD"));
        Assert.Equal(0, PlayerPrefs.GetInt("GlockDAMAGELEVEL"));
        Assert.True(scene.upgradePanel.activeSelf);
    }
}
