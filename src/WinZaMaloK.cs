/*
 * Awake stores the static instance, shows TotalCoins, hides JesliJestReklama and shows
 * NieMaReklamy.
 */
using UnityEngine;

public class WinZaMaloK : MonoBehaviour
{
    public static WinZaMaloK instance;
    public UILabel TotalCoinsLab;
    public GameObject JesliJestReklama;
    public GameObject NieMaReklamy;

    void Awake()
    {
        instance = this;
        TotalCoinsLab.text = Org.instance.TotalCoins.ToString();
        JesliJestReklama.SetActive(false);
        NieMaReklamy.SetActive(true);
    }
}
