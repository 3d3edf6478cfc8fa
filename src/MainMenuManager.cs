using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MainMenuManager shows the cash and gold balances stored in PlayerPrefs under "CASH" and "GOLD"
/// and opens the shops. Awake sets the static Instance that the screens call.
/// </summary>
public class MainMenuManager : MonoBehaviour
{
    public static MainMenuManager Instance;

    public Text cashText;
    public Text goldText;

    /// <summary>
    /// Every menu panel, the weapon shop and weapon upgrade panels among them. Opening a shop
    /// switches all of them off first.
    /// </summary>
    public GameObject[] panels;
    public GameObject cashShopPanel;
    public GameObject goldShopPanel;

    void Awake()
    {
        Instance = this;
    }

    void OnEnable()
    {
        UpdateText();
    }

    public void UpdateText()
    {
        cashText.text = PlayerPrefs.GetInt("CASH").ToString();
        goldText.text = PlayerPrefs.GetInt("GOLD").ToString();
    }

    private void ShowPanel(GameObject panelToShow)
    {
        foreach (GameObject panel in panels)
            panel.SetActive(false);
        panelToShow.SetActive(true);
    }

    #region BUTTONS
    public void _CashShopButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(cashShopPanel);
    }

    public void _GoldShopButton()
    {
        MusicController.Instance.PlayButtonSound();
        ShowPanel(goldShopPanel);
    }
    #endregion
}
