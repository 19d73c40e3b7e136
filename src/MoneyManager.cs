/*
 * Copies GameRTD.PlayerMoney into the attached Text every frame, so the display follows any change
 * to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyManager : MonoBehaviour
{
    private Text moneyText;

    void Awake()
    {
        moneyText = GetComponent<Text>();
    }

    void Update()
    {
        moneyText.text = GameRTD.PlayerMoney.ToString();
    }

}
