/*
 * Shows the countdown panel before each enemy wave, reading the current wave's start cooldown and
 * the upcoming unit counts from StatisticsTD every frame. While the timer is above zero, the panel
 * and its texts are enabled and filled in English or Russian; otherwise all of them are hidden.
 * panelWave is found by tag in Start, so it must be active when the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Меняем язык окна ожидания начала волны
/// </summary>
public class TextWaveManager : MonoBehaviour
{
    private GameObject panelWave;

    public Text textWave;
    public Text textSoldier;
    public Text textJeep;
    public Text textArmoredCar;
    public Text textTank;
    public Text textHelicopter;

    /// <summary>
    /// This field is public, so its inspector value holds until curentWave first falls within
    /// range. After that it keeps the last cooldown that was read.
    /// </summary>
    public float textTimer;

    private StatisticsTD statTD;

    void Start()
    {
        panelWave = GameObject.FindGameObjectWithTag("UIPanelWave");
        statTD = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
    }

    void Update()
    {
        // The bounds check keeps the listWaves index valid. Values below 0, or equal to or above
        // levelWaves, leave textTimer unchanged.
        if (statTD.curentWave > -1 && statTD.curentWave < statTD.levelWaves) textTimer = statTD.listWaves[statTD.curentWave].cooldownStart; //строчкой раньше сделано чтобы у нас перед началом спавна не атаковало ни одного юнита

        if (textTimer > 0)
        {
            panelWave.SetActive(true);

            textWave.enabled = true;
            textSoldier.enabled = true;
            textJeep.enabled = true;
            textArmoredCar.enabled = true;
            textTank.enabled = true;
            textHelicopter.enabled = true;

            switch (GameRTD.GetLanguageGame())
            {
                case GameRTD.Language.Eng:
                    // {2}/{1} prints the remaining waves before the total, so levelWaves 5 and
                    // curentWave 2 give 3/5. "F0" rounds the seconds.
                    textWave.text = string.Format("Next wave after {0} s.\n\r\n\rWaves of enemies (left / total): {2}/{1}\n\rNumber of enemies:",
                                                textTimer.ToString("F0"), statTD.levelWaves, (statTD.levelWaves - statTD.curentWave));
                    break;
                case GameRTD.Language.Rus:
                    textWave.text = string.Format("Следующая волна через {0} сек.\n\r\n\rВолны врагов (осталось/всего) : {2}/{1}\n\rСледующая волна:",
                                                textTimer.ToString("F0"), statTD.levelWaves, (statTD.levelWaves - statTD.curentWave));
                    break;
            }

            textSoldier.text = statTD.soldiersCount.ToString();
            textJeep.text = statTD.jeepsCount.ToString();
            textArmoredCar.text = statTD.armoredCoversCount.ToString();
            textTank.text = statTD.tanksCount.ToString();
            textHelicopter.text = statTD.helicoptersCount.ToString();
        }
        else
        {
            panelWave.SetActive(false);

            textWave.enabled = false;
            textSoldier.enabled = false;
            textJeep.enabled = false;
            textArmoredCar.enabled = false;
            textTank.enabled = false;
            textHelicopter.enabled = false;
        }


    }
}
