// The engine that hosts the upgrade screen is not here, so this console program does its part:
// it builds the objects that the scene holds, wires them, switches the upgrade panel on, and then
// reads one word a line (damage, burst, bullets, range, upgrade, back), calls the matching button
// handler, runs one frame and prints what shows.
//   dotnet run --project example -- WEAPON CASH GOLD
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects that the scene holds, wired as the scene wires them. What the screen switches on
/// and off starts hidden. The upgrade panel is switched on last, which opens the screen.
/// </summary>
public class Scene
{
    public MainMenuManager menu;
    public WeaponUpgradeManager screen;
    public GameObject shopPanel;
    public GameObject upgradePanel;

    public Scene()
    {
        MusicController music = Make("Music").AddComponent<MusicController>();
        music.buttonSound = Make("ButtonSound").AddComponent<AudioSource>();
        music.powerUpSound = Make("PowerUpSound").AddComponent<AudioSource>();

        GameObject menuObject = Make("MainMenu", false);
        menu = menuObject.AddComponent<MainMenuManager>();
        menu.cashText = Make("CashText").AddComponent<Text>();
        menu.goldText = Make("GoldText").AddComponent<Text>();
        menu.cashShopPanel = Make("CashShopPanel", false);
        menu.goldShopPanel = Make("GoldShopPanel", false);
        shopPanel = Make("WeaponShopPanel", false);
        upgradePanel = Make("WeaponUpgradePanel", false);
        menu.panels = new[] { shopPanel, upgradePanel, menu.cashShopPanel, menu.goldShopPanel };
        menuObject.SetActive(true);

        screen = upgradePanel.AddComponent<WeaponUpgradeManager>();
        screen.weaponShopPanel = shopPanel;
        screen.weaponUpgradePanel = upgradePanel;
        screen.weaponNameText = Make("WeaponNameText").AddComponent<Text>();
        screen.priceText = Make("PriceText").AddComponent<Text>();
        screen.damageFillBar = FillBar("Damage");
        screen.burstFillBar = FillBar("Burst");
        screen.bulletFillBar = FillBar("Bullets");
        screen.rangeFillBar = FillBar("Range");
        screen.cashImage = Make("cash", false);
        screen.goldImage = Make("gold", false);
        screen.upgradeButton = Make("upgrade", false);
        screen.upgradedButton = Make("upgraded", false);
        screen.burstParticleEffect = Make("Effect", false);
        screen.buttons = new[] { "Damage", "Burst", "Bullets", "Range" }.Select(n => Make(n, false)).ToArray();
        screen.weapons = new[] { "MP5", "AK47", "M4", "C46", "MK16", "AS50", "S32A", "KSR29", "DragonOv", "MSR" }.Select(n => Make(n, false)).ToArray();
        upgradePanel.SetActive(true);
    }

    static GameObject Make(string name, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.SetActive(active);
        return made;
    }

    static Image FillBar(string name)
    {
        GameObject bar = Make(name);
        Make("Text").AddComponent<Text>().transform.SetParent(bar.transform);
        return bar.AddComponent<Image>();
    }

    /// <summary>
    /// Label gives the bar's name and the text of its "Text" child, e.g. "Damage 3/5".
    /// </summary>
    public static string Label(Image bar)
    {
        return bar.name + " " + bar.transform.Find("Text").GetComponent<Text>().text;
    }

    /// <summary>
    /// Shown gives the names of the objects that are on, or "none".
    /// </summary>
    public static string Shown(params GameObject[] objects)
    {
        string names = string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name));
        return names == "" ? "none" : names;
    }
}

static class Example
{
    static void Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.WriteLine("usage: dotnet run --project example -- WEAPON CASH GOLD");
            return;
        }
        PlayerPrefs.SetString("SELECTEDWEAPONFORUPGRADE", args[0]);
        PlayerPrefs.SetInt("CASH", int.Parse(args[1]));
        PlayerPrefs.SetInt("GOLD", int.Parse(args[2]));
        Scene scene = new Scene();
        WeaponUpgradeManager screen = scene.screen;

        Stopwatch frame = Stopwatch.StartNew();
        while (true)
        {
            // One frame: the time since the last one goes to the coroutines, then the screen shows.
            MonoBehaviour.Step((float)frame.Elapsed.TotalSeconds);
            frame.Restart();
            Console.WriteLine("cash " + scene.menu.cashText.text + ", gold " + scene.menu.goldText.text + "; panels on: " + Scene.Shown(scene.menu.panels));
            if (!scene.upgradePanel.activeSelf)
                break;
            Console.WriteLine("  weapon " + screen.weaponNameText.text + ", model " + Scene.Shown(screen.weapons));
            Console.WriteLine("  " + string.Join(", ", new[] { screen.damageFillBar, screen.burstFillBar, screen.bulletFillBar, screen.rangeFillBar }.Select(Scene.Label)));
            Console.WriteLine("  tab " + Scene.Shown(screen.buttons) + ": price " + screen.priceText.text + " " + Scene.Shown(screen.cashImage, screen.goldImage)
                + ", " + Scene.Shown(screen.upgradeButton, screen.upgradedButton) + ", effect " + (screen.burstParticleEffect.activeSelf ? "on" : "off"));

            string word = Console.ReadLine();
            if (word == null)
                break;
            switch (word.Trim())
            {
                case "damage": screen._DamageButton(); break;
                case "burst": screen._BurstButton(); break;
                case "bullets": screen._BulletButton(); break;
                case "range": screen._RangeButton(); break;
                case "upgrade": screen._UpgradeButton(); break;
                case "back": screen._BackToWeaponShop(); break;
                default: Console.WriteLine("words: damage, burst, bullets, range, upgrade, back"); break;
            }
        }
    }
}
