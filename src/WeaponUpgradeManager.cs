/*
 * Runs a weapon upgrade screen whose state lives entirely in PlayerPrefs. The string key
 * SELECTEDWEAPONFORUPGRADE names the weapon. Per-weapon integer keys, formed by appending
 * DAMAGELEVEL, BURSTLEVEL, BULLETSLEVEL or RANGELEVEL to that name, hold its levels, and CASH and
 * GOLD hold the two balances. On enable, InitWeapons shows the matching model and fills four stat
 * bars, then UpdateText shows the price, currency icon and button state for the next level of the
 * selected stat tab. The four tab handlers move a set of mutually exclusive flags before calling
 * UpdateText, and _UpgradeButton reads the same flags to charge, bump the level and refresh the
 * view, or to open a shop when the balance is short. The weapons form five price tiers of two
 * names each, and every price is written twice: once in UpdateText for display and once in
 * _UpgradeButton for charging.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inspector references are dereferenced with no null checks, so they must be assigned before the
/// object is first enabled. OnEnable alone touches the particle effect, the tab buttons, the name
/// text, all four fill bars and both upgrade button objects. It also touches the weapons array
/// whenever a known weapon name is selected. The price text and currency icons are reached as soon
/// as the selected weapon and tab match a price case.
/// </summary>
public class WeaponUpgradeManager : MonoBehaviour
{
    /// <summary>
    /// ShowPanel switches both of these off and then switches on the one it is given, so after
    /// _BackToWeaponShop only weaponShopPanel of this pair is active.
    /// </summary>
    public GameObject weaponShopPanel;
    public GameObject weaponUpgradePanel;

    /// <summary>
    /// InitWeapons assigns the raw PlayerPrefs string here. The label therefore shows the stored
    /// key exactly, for example DragonOv, with no separate display name.
    /// </summary>
    public Text weaponNameText;
    /// <summary>
    /// This holds only the number. Whether it is cash or gold is shown by which of cashImage and
    /// goldImage UpdateText leaves active. When the stat is maxed, or the stored level matches no
    /// case, the text keeps whatever it showed before.
    /// </summary>
    public Text priceText;
    /// <summary>
    /// Each bar needs a direct child named Text carrying a Text component, which InitWeapons looks
    /// up by name on every refresh. If that child is missing, Find returns null and the chained
    /// GetComponent call throws a NullReferenceException.
    /// </summary>
    public Image damageFillBar;
    public Image burstFillBar;
    public Image bulletFillBar;
    public Image rangeFillBar;

    /// <summary>
    /// Currency icons for the price. Every priced case in UpdateText activates exactly one of the
    /// two, matching the balance that _UpgradeButton checks for the same level.
    /// </summary>
    public GameObject cashImage;
    public GameObject goldImage;

    /// <summary>
    /// UpdateText always resets these to upgrade-visible first and swaps them only when the
    /// selected stat is at its cap: level 5, or level 1 for burst.
    /// </summary>
    public GameObject upgradeButton;
    public GameObject upgradedButton;

    /// <summary>
    /// This effect is flashed by ShowBurstParticle after each successful purchase. OnEnable turns
    /// it off so that it cannot show on arrival.
    /// </summary>
    public GameObject burstParticleEffect;

    /// <summary>
    /// These are highlight objects for the four tabs, by index: 0 damage, 1 burst, 2 bullets, 3
    /// range. The array needs at least four entries, or the tab handlers throw
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[] buttons;
    /// <summary>
    /// Weapon models in a fixed order that InitWeapons indexes directly: 0 MP5, 1 AK47, 2 M4, 3
    /// C46, 4 MK16, 5 AS50, 6 S32A, 7 KSR29, 8 DragonOv, 9 MSR. At least ten entries are required,
    /// and reordering the array in the Inspector shows the wrong model for a name.
    /// </summary>
    public GameObject[] weapons;

    /// <summary>
    /// These four flags record the selected stat tab. OnEnable and every tab handler set exactly
    /// one of them true, and both UpdateText and _UpgradeButton branch on them. If two were ever
    /// true together, UpdateText would leave the later stat's price showing and _UpgradeButton
    /// could buy both stats in one press.
    /// </summary>
    private bool isDamageButtonPressed;
    private bool isBurstButtonPressed;
    private bool isBulletButtonPressed;
    private bool isRangeButtonPressed;
	/// <summary>
	/// OnDisable sets this true and OnEnable sets it false. _UpgradeButton checks it at the end and
	/// redraws only while it is false, so a purchase attempt that ends with this object disabled
	/// skips the redraw.
	/// </summary>
	private bool isShopButtonPressed;

    /// <summary>
    /// Every time the screen is shown, this resets it to the damage tab and redraws it from the
    /// stored prefs. Nothing is cached between visits, so values changed elsewhere while the screen
    /// was hidden appear on return.
    /// </summary>
    void OnEnable()
    {
		// This clears the flag OnDisable set, which re-enables the redraw at the end of
		// _UpgradeButton.
		isShopButtonPressed = false;
        // Unity stops a coroutine when its object is deactivated. If the screen closed during a
        // flash, ShowBurstParticle never reached its second SetActive and the effect would stay
        // on, so it is forced off here.
        burstParticleEffect.SetActive(false);
        // Damage is the default tab on every entry, matching the highlight activated just below at
        // buttons[0].
        isDamageButtonPressed = true;
        isBurstButtonPressed = false;
        isBulletButtonPressed = false;
        isRangeButtonPressed = false;
        // All highlights are cleared before one is shown, so exactly one tab appears selected even
        // if a different tab was active when the screen was last closed.
        HideAllButtons();
        buttons[0].SetActive(true);
        // InitWeapons and UpdateText each read PlayerPrefs on their own and share no fields. Their
        // order does not matter, but both must run for the model, bars and price to agree with the
        // stored levels.
        InitWeapons();
        UpdateText();
    }

	/// <summary>
	/// Hiding every model here means that, on the next enable, a selected name with no matching
	/// case leaves no model visible, because InitWeapons touches the array only inside its cases.
	/// </summary>
	void OnDisable()
	{
		// Any path that deactivates this object sets the flag, including a shop call made from
		// _UpgradeButton. That is what lets _UpgradeButton tell, after the call returns, whether
		// it should still redraw.
		isShopButtonPressed = true;
		for(int i=0; i<weapons.Length; i++)
		{
			weapons[i].SetActive(false);
		}
	}

    /// <summary>
    /// This helper is called only from inside a matching case in InitWeapons, just before one model
    /// is activated.
    /// </summary>
    void HideAllWeapons()
    {
        foreach (GameObject weapon in weapons)
            weapon.SetActive(false);
    }

    /// <summary>
    /// This clears all tab highlights. OnEnable and the tab handlers follow it with a single
    /// buttons[i].SetActive(true).
    /// </summary>
    void HideAllButtons()
    {
        foreach (GameObject button in buttons)
            button.SetActive(false);
    }

    /// <summary>
    /// This shows the selected weapon's model and writes its name and four stat bars. It runs from
    /// OnEnable and again after every upgrade attempt that keeps the screen enabled, so it is also
    /// how a purchase becomes visible in the bars.
    /// </summary>
    void InitWeapons()
    {
        // Each case hides every model and then activates one slot of the fixed index map. A name
        // that matches no case leaves the models as they already were, but the name text and bars
        // below are still written from prefs.
        switch (PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE"))
        {
            // MP5 shares a price tier with AS50 in UpdateText and _UpgradeButton, even though the
            // two use unrelated model slots, 0 and 5.
            case "MP5":
                HideAllWeapons();
                weapons[0].SetActive(true);
                break;
            case "AK47":
                HideAllWeapons();
                weapons[1].SetActive(true);
                break;
            case "M4":
                HideAllWeapons();
                weapons[2].SetActive(true);
                break;
            case "C46":
                HideAllWeapons();
                weapons[3].SetActive(true);
                break;
            case "MK16":
                HideAllWeapons();
                weapons[4].SetActive(true);
                break;
            case "AS50":
                HideAllWeapons();
                weapons[5].SetActive(true);
                break;
            case "S32A":
                HideAllWeapons();
                weapons[6].SetActive(true);
                break;
            case "KSR29":
                HideAllWeapons();
                weapons[7].SetActive(true);
                break;
            case "DragonOv":
                HideAllWeapons();
                weapons[8].SetActive(true);
                break;
            case "MSR":
                HideAllWeapons();
                weapons[9].SetActive(true);
                break;
        }

        // The name and all four level keys below use the same stored string. They always describe
        // the same weapon that the switch above tried to show.
        weaponNameText.text = PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE");
        // Damage, bullets and range run from 0 to 5 and fill the bar 0.2 per level. For example,
        // DAMAGELEVEL 3 fills the bar about 60%. A key that was never written reads as 0, so a new
        // weapon shows an empty bar.
        damageFillBar.fillAmount = PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL")*0.2f;
        // The label is computed back from the fill rather than from the stored level, by
        // multiplying by 5. Image clamps fillAmount to the 0 to 1 range, so a stored level above 5
        // would still draw a full bar labelled 5.
        damageFillBar.transform.Find("Text").GetComponent<Text>().text = (damageFillBar.fillAmount * 5).ToString() + "/5";
        // Burst is a single step, so the stored 0 or 1 is the fill itself, with no 0.2 scaling.
        // The label is out of 1 instead of 5.
        burstFillBar.fillAmount = PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL");
        burstFillBar.transform.Find("Text").GetComponent<Text>().text = burstFillBar.fillAmount.ToString() + "/1";
        // The bullets level uses the key suffix BULLETSLEVEL, with an S. The same spelling is used
        // wherever bullets are priced or bought.
        bulletFillBar.fillAmount = PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL")*0.2f;
        bulletFillBar.transform.Find("Text").GetComponent<Text>().text = (bulletFillBar.fillAmount * 5).ToString() + "/5";
        // The range bar follows the same 0.2-per-level rule as damage and bullets. Level 5 reaches
        // a full bar and is the cap that UpdateText checks for.
        rangeFillBar.fillAmount = PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL")*0.2f;
        rangeFillBar.transform.Find("Text").GetComponent<Text>().text = (rangeFillBar.fillAmount * 5).ToString() + "/5";

    }

    /// <summary>
    /// This shows the cost of the next level of the selected stat for the selected weapon, or the
    /// upgraded state when that stat is capped. It is chosen first by weapon tier and then by the
    /// single true tab flag. It reads only PlayerPrefs and the flags, and it is called after every
    /// tab change, on enable, and after each upgrade attempt that keeps the screen enabled.
    /// </summary>
    private void UpdateText()
    {
        // The buttons are reset to the buyable state before the lookup. Only the cap cases swap
        // them, so switching from a maxed tab to an unmaxed one restores the upgrade button.
        upgradeButton.SetActive(true);
        upgradedButton.SetActive(false);

        // The ten names group into five pairs with identical prices. A selected name outside these
        // cases leaves the price text and currency icons untouched and the upgrade button showing.
        switch (PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE"))
        {
            // Cheapest tier. Damage, bullets and range each cost 300, 600 and 900 cash, then 30
            // and 40 gold, for a total of 1800 cash and 70 gold per stat. Burst costs a single 30
            // gold.
            case "MP5":
            case "AS50":
                // Only the branch for the true flag runs. The remaining if blocks in this case are
                // skipped, and no else is needed between them because the flags are mutually
                // exclusive.
                if(isDamageButtonPressed)
                {
                    // With MP5 selected, the key read here is MP5DAMAGELEVEL. Each weapon keeps
                    // its own set of four level keys, so upgrading MP5 never changes the AS50
                    // levels, even though the two share prices.
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    // Levels 0 to 2 are priced in cash. The cash icon is shown and the gold icon
                    // hidden in every such case, matching the CASH check _UpgradeButton makes for
                    // the same level.
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "300";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "600";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "900";
                            break;
                    // At level 3 the currency switches to gold, and the icons flip with it. The
                    // number shown here has to stay equal to the GOLD amount _UpgradeButton
                    // deducts for this tier and level.
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "30";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "40";
                            break;
                    // Level 5 is the cap. The upgraded button replaces the upgrade button, while
                    // the price and currency icon keep their previous values because this case
                    // does not touch them.
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                // Burst has only levels 0 and 1, and its one step is always paid in gold, never
                // cash, so the gold icon is shown at level 0.
                if(isBurstButtonPressed)
                {
                    // Any stored burst level other than 0 or 1 matches no case. The upgrade button
                    // then stays visible with the previous price text.
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
                    {
						case 0:
						goldImage.SetActive(true);
						cashImage.SetActive(false);
						priceText.text = "30";
						break;
						// Level 1 means burst is owned, and it is shown as upgraded in the same
						// way as level 5 on the other stats.
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
                }

                // The bullets prices in this tier are identical, level for level, to the damage
                // prices above. Changing one table without the other makes the two tabs disagree.
                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "300";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "600";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "900";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "30";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "40";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                // Range mirrors damage and bullets: 300, 600 and 900 cash, then 30 and 40 gold,
                // capped at 5.
                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "300";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "600";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "900";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "30";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "40";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }
                // This break ends the MP5 and AS50 case once the single selected stat has been
                // handled.
                break;

            // Second tier. Each stat costs 400, 700 and 1000 cash, then 40 and 60 gold, for a
            // total of 2100 cash and 100 gold. Burst costs 50 gold.
            case "AK47":
            case "S32A":
                // For a fully upgraded weapon in this tier, the three five-level stats total 3 ×
                // 2100 = 6300 cash and 3 × 100 = 300 gold. With the 50-gold burst step, the gold
                // total is 350.
                if(isDamageButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "400";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "700";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1000";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "40";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "60";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                // The burst price for this tier is 50 gold. The matching deduction in
                // _UpgradeButton checks GOLD against the same 50.
                if(isBurstButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
                    {
						case 0:
						goldImage.SetActive(true);
						cashImage.SetActive(false);
						priceText.text = "50";
						break;
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
                }

                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "400";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "700";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1000";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "40";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "60";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "400";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "700";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1000";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "40";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "60";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }
                break;

             // Third tier. Each stat costs 500, 900 and 1200 cash, then 50 and 70 gold, for a
             // total of 2600 cash and 120 gold. Burst costs 80 gold.
             case "M4":
             case "KSR29":
                if(isDamageButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "500";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "900";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1200";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "50";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "70";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                // The burst step for M4 and KSR29 costs 80 gold. Level 1 shows the upgraded
                // button.
                if(isBurstButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
                    {
						case 0:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "80";
							break;
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
                }

                // Bullets in this tier repeat the damage prices of 500, 900, 1200, 50 and 70.
                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "500";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "900";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1200";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "50";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "70";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "500";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "900";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1200";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "50";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "70";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }
                break;

             // Fourth tier. A fully upgraded weapon here costs 3 × 3000 = 9000 cash and 3 × 140 +
             // 120 = 540 gold across all four stats.
             case "C46":
             case "DragonOv":
                if(isDamageButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    // For C46/DragonOv, levels 1–3 cost 600 + 1000 + 1400 = 3000 cash, then levels
                    // 4 and 5 cost 60 + 80 = 140 gold.
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "600";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "1000";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1400";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "60";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "80";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                if(isBurstButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
                    {
						// The C46/DragonOv burst step costs 120 gold.
						case 0:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "120";
							break;
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
					}
                }

                // Bullets in this tier follow the same 600, 1000 and 1400 cash, then 60 and 80
                // gold, as damage.
                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "600";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "1000";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1400";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "60";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "80";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                // Range in this tier follows the same 600, 1000 and 1400 cash, then 60 and 80
                // gold, as damage.
                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "600";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "1000";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1400";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "60";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "80";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }
                break;

             // Most expensive tier. Each stat costs 700, 1200 and 1500 cash, then 70 and 100 gold,
             // for a total of 3400 cash and 170 gold. Burst costs 150 gold, so a full weapon costs
             // 10200 cash and 660 gold.
             case "MK16":
             case "MSR":
                if(isDamageButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "700";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "1200";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1500";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "70";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "100";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                // The burst step for MK16 and MSR costs 150 gold, the highest single gold price in
                // the tables.
                if(isBurstButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL"))
                    {
						case 0:
							goldImage.SetActive(true);
							cashImage.SetActive(false);
							priceText.text = "150";
							break;
						case 1:
							upgradeButton.SetActive(false);
							upgradedButton.SetActive(true);
							break;
						}
                }

                // Bullets in this tier repeat the damage prices of 700, 1200, 1500, 70 and 100.
                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "700";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "1200";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1500";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "70";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "100";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }

                // Range in this tier repeats the damage prices of 700, 1200, 1500, 70 and 100.
                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "700";
                            break;
                    case 1:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                            priceText.text = "1200";
                            break;
                      case 2:
                        goldImage.SetActive(false);
                        cashImage.SetActive(true);
                        priceText.text = "1500";
                            break;
                    case 3:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "70";
                            break;
                    case 4:
                        goldImage.SetActive(true);
                        cashImage.SetActive(false);
                        priceText.text = "100";
                            break;
                    case 5:
                        upgradeButton.SetActive(false);
                        upgradedButton.SetActive(true);
                            break;
                    }
                }
                // This break ends the last tier. After it, the method returns with the buttons,
                // icons and price set for the current flag and level.
                break;
        }
    }

    /// <summary>
    /// The given panel is switched on last, so it ends up active even if it is one of the two
    /// panels just switched off.
    /// </summary>
    private void ShowPanel(GameObject panelToShow)
    {
        weaponShopPanel.SetActive(false);
        weaponUpgradePanel.SetActive(false);
        panelToShow.SetActive(true);
    }

    /// <summary>
    /// This flashes the burst effect once per successful purchase. If two purchases land within the
    /// delay, the first coroutine's SetActive(false) cuts the second flash short, because both
    /// coroutines control the same object.
    /// </summary>
    IEnumerator ShowBurstParticle()
    {
        burstParticleEffect.SetActive(true);
        // The effect stays visible for 0.28 seconds of scaled time, since WaitForSeconds depends
        // on Time.timeScale.
        yield return new WaitForSeconds(0.28f);
        burstParticleEffect.SetActive(false);
    }

    #region BUTTONS
    /// <summary>
    /// Selects the damage tab. Like the other three tab handlers, it calls Ad2Func and plays the
    /// button sound, moves the highlight, sets exactly one flag, and then redraws the price.
    /// </summary>
    public void _DamageButton()
    {
		// Each tab change and each upgrade press calls this first, before any state is read or
		// changed.
		AndroidTool.single.Ad2Func ();
        MusicController.Instance.PlayButtonSound();

        // Clearing all highlights before showing buttons[0] keeps exactly one highlight active.
        HideAllButtons();
        buttons[0].SetActive(true);
        // The flags are all assigned before UpdateText runs, because UpdateText picks its branch
        // from them.
        isDamageButtonPressed = true;
        isBurstButtonPressed = false;
        isBulletButtonPressed = false;
        isRangeButtonPressed = false;

        // Only the price area is redrawn. The bars and model do not depend on the tab, so
        // InitWeapons is not needed here.
        UpdateText();
    }

    /// <summary>
    /// Selects the burst tab, whose price cases cover only levels 0 and 1, both handled in gold.
    /// </summary>
    public void _BurstButton()
    {
		AndroidTool.single.Ad2Func ();
        MusicController.Instance.PlayButtonSound();

        HideAllButtons();
        buttons[1].SetActive(true);
        isDamageButtonPressed = false;
        isBurstButtonPressed = true;
        isBulletButtonPressed = false;
        isRangeButtonPressed = false;

        UpdateText();
    }

    /// <summary>
    /// Selects the bullets tab, using highlight slot 2 and the BULLETSLEVEL key.
    /// </summary>
    public void _BulletButton()
    {
		AndroidTool.single.Ad2Func ();
        MusicController.Instance.PlayButtonSound();

        HideAllButtons();
        buttons[2].SetActive(true);
        isDamageButtonPressed = false;
        isBurstButtonPressed = false;
        isBulletButtonPressed = true;
        isRangeButtonPressed = false;

        UpdateText();
    }

    /// <summary>
    /// Selects the range tab, using highlight slot 3 and the RANGELEVEL key.
    /// </summary>
    public void _RangeButton()
    {
		AndroidTool.single.Ad2Func ();
        MusicController.Instance.PlayButtonSound();
   
        HideAllButtons();
        buttons[3].SetActive(true);
        isDamageButtonPressed = false;
        isBurstButtonPressed = false;
        isBulletButtonPressed = false;
        isRangeButtonPressed = true;

        UpdateText();
    }

    /// <summary>
    /// Buys the next level of the selected stat for the selected weapon. Price and currency depend
    /// on the weapon tier and the current level. On success it plays a sound, starts the flash,
    /// increments the level, deducts the balance and asks MainMenuManager to refresh. On a short
    /// balance it calls the cash or gold shop handler instead and changes nothing. In every case it
    /// ends with a redraw unless the object has been disabled in the meantime.
    /// </summary>
    public void _UpgradeButton()
    { 
		AndroidTool.single.Ad2Func ();
        // The tier grouping mirrors UpdateText exactly. An unmatched name buys nothing and falls
        // straight through to the redraw check at the end.
        switch (PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE"))
        {
            // MP5 and AS50 charge the same amounts that UpdateText shows for this tier: 300, 600
            // and 900 cash, then 30 and 40 gold, and 30 gold for burst.
            case "MP5":
            case "AS50":
                // Like UpdateText, only the block for the single true flag acts, so one press buys
                // at most one level of one stat.
                if(isDamageButtonPressed)
                {
                    // There is no case for level 5, so a capped stat matches nothing here and the
                    // press changes no prefs. UpdateText has already hidden the upgrade button at
                    // that level.
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    case 0:
                        // Every step, cash or gold, accepts an exact balance: 300 cash buys this
                        // step and leaves 0.
                        if(PlayerPrefs.GetInt("CASH") >= 300)
                        {
                                    // The sound and the flash start before the prefs are written.
                                    // Both run only inside the affordable branch, so a failed
                                    // attempt produces neither.
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            // The level is read again and incremented by one, so each successful
                            // press advances exactly one step, for example MP5DAMAGELEVEL from 0
                            // to 1. The key string is rebuilt from the stored weapon name on each
                            // call.
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                            // Worked example: with CASH 750 at damage level 1, the 600 check
                            // passes, CASH becomes 150 and the level becomes 2. The next press at
                            // level 2 needs 900, so it goes to the cash shop instead.
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 300);

                            // This runs after both writes, so MainMenuManager reads the new
                            // balance when it refreshes through its own UpdateText.
                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            // Each case repeats the same check-then-charge pattern with its own
                            // amount. The shop fallback calls _CashShopButton for the three cash
                            // levels and _GoldShopButton for the two gold levels.
                            if(PlayerPrefs.GetInt("CASH") >= 600)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 900)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            // From level 3 on, the check and the deduction move to the GOLD key,
                            // so CASH no longer affects whether the step can be bought.
                            if(PlayerPrefs.GetInt("GOLD") >= 30)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 40)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Burst reads the level once into a local and acts only when it is 0. At level 1
                // or above nothing happens, which matches UpdateText showing it as upgraded.
                if(isBurstButtonPressed)
                {      
						// The local is used only for the level test. The write below reads the
						// pref again, which gives the same 0 + 1 = 1 result.
						int burstLevel = PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL");

						if (burstLevel == 0) {
							// The 30-gold burst price here must match the 30 that UpdateText shows
							// for MP5 and AS50.
							if (PlayerPrefs.GetInt ("GOLD") >= 30) {
								MusicController.Instance.PlayPowerUpSound ();
								StartCoroutine (ShowBurstParticle ());
								PlayerPrefs.SetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 30);

								MainMenuManager.Instance.UpdateText ();
							} else { MainMenuManager.Instance._GoldShopButton (); }
						}
                }

                // Bullets charge the same amounts as damage in this tier, but on the BULLETSLEVEL
                // key.
                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        if(PlayerPrefs.GetInt("CASH") >= 300)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 300);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 600)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 900)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 30)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 40)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Range charges the same amounts as damage in this tier, but on the RANGELEVEL
                // key.
                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                            if(PlayerPrefs.GetInt("CASH") >= 300)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 300);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 600)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 900)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 30)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 30);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 40)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }
                // The other tiers below repeat this structure with their own amounts.
                break;

            // AK47 and S32A charge 400, 700 and 1000 cash, then 40 and 60 gold, and 50 gold for
            // burst. These must equal the amounts UpdateText shows for the same tier.
            case "AK47":
            case "S32A":
                if(isDamageButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    case 0:
                        if(PlayerPrefs.GetInt("CASH") >= 400)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 400);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 700)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1000)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 40)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 60)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Burst for this tier costs 50 gold and is bought only from level 0.
                if(isBurstButtonPressed)
                {      
					int burstLevel = PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL");

					if(burstLevel == 0) {
							if(PlayerPrefs.GetInt("GOLD") >= 50)
							{
								MusicController.Instance.PlayPowerUpSound ();
								StartCoroutine (ShowBurstParticle ());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 50);

								MainMenuManager.Instance.UpdateText ();
							}
						else { MainMenuManager.Instance._GoldShopButton(); }
						}
                }

                // Bullets in this tier charge the same 400, 700, 1000, 40 and 60 as damage.
                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        if(PlayerPrefs.GetInt("CASH") >= 400)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 400);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 700)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1000)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 40)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 60)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Range in this tier charges the same 400, 700, 1000, 40 and 60 as damage.
                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                            if(PlayerPrefs.GetInt("CASH") >= 400)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 400);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 700)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1000)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 40)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 40);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 60)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }
                break;

             // M4 and KSR29 charge 500, 900 and 1200 cash, then 50 and 70 gold, and 80 gold for
             // burst.
             case "M4":
             case "KSR29":
                if(isDamageButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    case 0:
                        if(PlayerPrefs.GetInt("CASH") >= 500)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 500);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 900)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1200)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 50)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 50);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 70)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Burst for this tier costs 80 gold. A balance of exactly 80 buys it and leaves 0.
                if(isBurstButtonPressed)
                {            
						int burstLevel = PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL");

						if (burstLevel == 0) {
							if (PlayerPrefs.GetInt ("GOLD") >= 80) {
								MusicController.Instance.PlayPowerUpSound ();
								StartCoroutine (ShowBurstParticle ());
								PlayerPrefs.SetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 80);

								MainMenuManager.Instance.UpdateText ();
							} else { MainMenuManager.Instance._GoldShopButton (); }
						}
                }

                // Bullets in this tier charge the same 500, 900, 1200, 50 and 70 as damage.
                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        if(PlayerPrefs.GetInt("CASH") >= 500)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 500);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 900)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1200)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 50)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 50);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 70)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Range in this tier charges the same 500, 900, 1200, 50 and 70 as damage.
                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                            if(PlayerPrefs.GetInt("CASH") >= 500)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 500);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 900)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 900);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1200)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 50)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 50);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 70)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }
                break;

             // C46 and DragonOv charge 600, 1000 and 1400 cash, then 60 and 80 gold, and 120 gold
             // for burst, matching the amounts UpdateText shows for them.
             case "C46":
             case "DragonOv":
                if(isDamageButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    case 0:
                        if(PlayerPrefs.GetInt("CASH") >= 600)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 1000)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1400)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1400);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 60)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 80)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 80);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Burst for this tier costs 120 gold, the same figure noted in UpdateText.
                if(isBurstButtonPressed)
                {         
						int burstLevel = PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL");

						if(burstLevel == 0) {
							if (PlayerPrefs.GetInt ("GOLD") >= 120) {
								MusicController.Instance.PlayPowerUpSound ();
								StartCoroutine (ShowBurstParticle ());
								PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 120);

								MainMenuManager.Instance.UpdateText ();
							}
					    else { MainMenuManager.Instance._GoldShopButton (); }
						}
                }

                // Bullets in this tier charge the same 600, 1000, 1400, 60 and 80 as damage.
                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        if(PlayerPrefs.GetInt("CASH") >= 600)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 1000)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1400)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1400);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 60)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 80)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 80);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Range in this tier charges the same 600, 1000, 1400, 60 and 80 as damage.
                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                            if(PlayerPrefs.GetInt("CASH") >= 600)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 600);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 1000)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1000);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1400)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1400);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 60)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 60);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 80)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 80);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }
                break;

             // MK16 and MSR charge 700, 1200 and 1500 cash, then 70 and 100 gold, and 150 gold for
             // burst.
             case "MK16":
             case "MSR":
                if(isDamageButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL"))
                    {
                    case 0:
                        if(PlayerPrefs.GetInt("CASH") >= 700)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 1200)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1500)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1500);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 70)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                            if(PlayerPrefs.GetInt("GOLD") >= 100)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "DAMAGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 100);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Burst for this tier costs 150 gold. For example, GOLD 149 fails the check and
                // opens the gold shop, while GOLD 150 buys it and leaves 0.
                if(isBurstButtonPressed)
                {      
						int burstLevel = PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL");

						if (burstLevel == 0) {
							if (PlayerPrefs.GetInt ("GOLD") >= 150) {
								MusicController.Instance.PlayPowerUpSound ();
								StartCoroutine (ShowBurstParticle ());
								PlayerPrefs.SetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL", PlayerPrefs.GetInt (PlayerPrefs.GetString ("SELECTEDWEAPONFORUPGRADE") + "BURSTLEVEL") + 1);
								PlayerPrefs.SetInt ("GOLD", PlayerPrefs.GetInt ("GOLD") - 150);

								MainMenuManager.Instance.UpdateText ();
							} else { MainMenuManager.Instance._GoldShopButton (); }
						}
                }

                // Bullets in this tier charge the same 700, 1200, 1500, 70 and 100 as damage.
                if(isBulletButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL"))
                    {
                    case 0:
                        if(PlayerPrefs.GetInt("CASH") >= 700)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 1200)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1500)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1500);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 70)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                        if(PlayerPrefs.GetInt("GOLD") >= 100)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "BULLETSLEVEL") + 1);
                            PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 100);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }

                // Range in this tier charges the same 700, 1200, 1500, 70 and 100 as damage.
                if(isRangeButtonPressed)
                {
                    switch (PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL"))
                    {
                    case 0:
                            if(PlayerPrefs.GetInt("CASH") >= 700)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 700);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 1:
                            if(PlayerPrefs.GetInt("CASH") >= 1200)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1200);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 2:
                            if(PlayerPrefs.GetInt("CASH") >= 1500)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") - 1500);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._CashShopButton(); }
                            break;

                    case 3:
                            if(PlayerPrefs.GetInt("GOLD") >= 70)
                            {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                                PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 70);

                                MainMenuManager.Instance.UpdateText();
                            }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;

                    case 4:
                        if(PlayerPrefs.GetInt("GOLD") >= 100)
                        {
                                    MusicController.Instance.PlayPowerUpSound();
                                    StartCoroutine(ShowBurstParticle());
                            PlayerPrefs.SetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL", PlayerPrefs.GetInt(PlayerPrefs.GetString("SELECTEDWEAPONFORUPGRADE") + "RANGELEVEL") + 1);
                            PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 100);

                            MainMenuManager.Instance.UpdateText();
                        }
						else { MainMenuManager.Instance._GoldShopButton(); }
                            break;
                    }
                }
                break;
        }
		// The redraw runs after every path through the switch, including failed and capped
		// attempts. It is skipped only when OnDisable has set the flag, for example if a shop call
		// deactivated this object before returning.
		if (!isShopButtonPressed) {
			// InitWeapons runs again so that the bar for the stat just bought shows the new level.
			// UpdateText then shows the price of the following level, or the upgraded state if the
			// cap was reached.
			InitWeapons ();
			UpdateText ();
		}
    }

    /// <summary>
    /// Leaves the upgrade screen through ShowPanel. If this component sits on weaponUpgradePanel,
    /// switching that panel off triggers OnDisable, which hides every weapon model.
    /// </summary>
    public void _BackToWeaponShop()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(weaponShopPanel);
    }
    #endregion
}
