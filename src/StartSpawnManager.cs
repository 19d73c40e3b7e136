/*
 * Toggles the game between frozen and running time with a single button, and relabels the button
 * in English or Russian. Start calls the toggle once, so a level opens paused with the button
 * offering to start the battle.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartSpawnManager : MonoBehaviour
{
    public Text txtBtn;

    private bool isWarp;

    void Start()
    {
        isWarp = false;
        StartSpawn();
    }

    public void StartSpawn()
    {
        // The label names what the next press will do, so while time runs it offers to stop it.
        if (isWarp)
        {

            switch (GameRTD.GetLanguageGame())
            {
                case GameRTD.Language.Eng:
                    txtBtn.text = "STOP TIME";
                    break;
                case GameRTD.Language.Rus:
                    txtBtn.text = "СТОП ВРЕМЯ";
                    break;
            }

            Time.timeScale = 1.0f;
            isWarp = false;
        }
        else
        {
            switch (GameRTD.GetLanguageGame())
            {
                case GameRTD.Language.Eng:
                    txtBtn.text = "TO BATTLE";
                    break;
                case GameRTD.Language.Rus:
                    txtBtn.text = "В БОЙ";
                    break;
            }

            Time.timeScale = 0.0f;
            isWarp = true;
        }
    }
}
