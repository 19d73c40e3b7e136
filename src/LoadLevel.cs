/*
 * Shows a short description for each of ten missions in an info panel while a level button is
 * entered, and starts a mission by resetting money, recording the level in GameRTD and loading the
 * scene whose build index equals that level id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadLevel : MonoBehaviour
{
    public GameObject panelInfo;
    public Text txtInfo;

    Dictionary<int, string> _infoMission;

    void Awake()
    {
        _infoMission = new Dictionary<int, string>
        {
             {1, "База балистических ракет." },
             {2, "Штаб в центре города." },
             {3, "Горное ущелье." },
             {4, "Аварийная посадка самолета." },
             {5, "Железнодорожный тонель." },
             {6, "Крупная военная база." },
             {7, "Морское побережье." },
             {8, "Военная база с одной дорогой" },
             {9, "Нефтяные промыслы" },
             {10, "Крупный военный завод." }
        };
        panelInfo.SetActive(false);
    }
    public void LoadGameLevel(int idLevel)
    {
        GameRTD.PlayerMoney = GameRTD.GetDefPlayerMoney;//обновление денег
        GameRTD.CurrentLevel = idLevel;
        Application.LoadLevel(GameRTD.CurrentLevel);
    }

    public void OnEnterLevelButton(int idMission)
    {
        panelInfo.SetActive(true);
        // Throws KeyNotFoundException for an id outside 1 to 10, the only keys Awake adds.
        txtInfo.text = _infoMission[idMission];
    }

    public void OnExitLevelButton()
    {
        panelInfo.SetActive(false);
    }
}
