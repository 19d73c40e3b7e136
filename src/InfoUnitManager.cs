/*
 * Fills the attached Text each frame with the selected unit's stats, read from its UnitParameters
 * component, in English or Russian. When the selection has no usable parameters it shows a
 * fire-point placeholder instead, and with no selection the text is cleared. getShotsPerMinut
 * turns the delay between shots into a rounded rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoUnitManager : MonoBehaviour
{
    private Text infoTxt;

    private GameObject selectedObj;

    private IUnitParametersHealth iUPH;
    private IUnitParametersGunShot iUPGH;

    void Awake()
    {
        infoTxt = GetComponent<Text>();
    }

	void Update ()
    {
        selectedObj = SelectionManager.ActiveSelection;

        if (selectedObj != null)
        {
            iUPH = selectedObj.GetComponent<UnitParameters>();
            iUPGH = selectedObj.GetComponent<UnitParameters>();

            // If the selection lacks UnitParameters, both fields are null and each is-test fails,
            // so the placeholder branch runs.
            if (iUPH is IUnitParameters && iUPGH is IUnitParametersGunShot)
            {

                switch (GameRTD.GetLanguageGame())
                {
                    case GameRTD.Language.Eng:
                        // Armor, range and damage are cast to int before printing, so their
                        // fractions are dropped.
                        infoTxt.text = string.Format("Health: {0}\n\rArmor: {1}\n\rRange: {2}\n\rDamage: {3}\n\r{4} shots/min",
                                                        iUPH.HealthMax.ToString(), ((int)iUPH.Armor).ToString(), ((int)iUPGH.MaxRange).ToString(), 
                                                        ((int)iUPGH.DamagePerShot).ToString(), getShotsPerMinut(iUPGH.TimeBetwinBullets).ToString());
                        break;
                    case GameRTD.Language.Rus:
                        infoTxt.text = string.Format("Здоровье: {0}\n\rБроня: {1}\n\rДальность: {2}\n\rУрон: {3}\n\r{4} выстр./мин.",
                                                        iUPH.HealthMax.ToString(), ((int)iUPH.Armor).ToString(), ((int)iUPGH.MaxRange).ToString(),
                                                        ((int)iUPGH.DamagePerShot).ToString(), getShotsPerMinut(iUPGH.TimeBetwinBullets).ToString());
                        break;
                }
            }
            else
            {
                switch (GameRTD.GetLanguageGame())
                {
                    case GameRTD.Language.Eng:
                        infoTxt.text = string.Format("Space for equipment fire points");
                        break;
                    case GameRTD.Language.Rus:
                        infoTxt.text = string.Format("Место для оборудования огневой точки");
                        break;
                }
            }
        }
        else
        {
            infoTxt.text = string.Empty;
        }
    }

    /// <summary>
    /// Rounds 60 / delay half up. A 10 s delay gives 6, and a 0.7 s delay gives 85.71, which is
    /// truncated to 85 and then raised to 86.
    /// </summary>
    private int getShotsPerMinut(float timeBetwinBullet)
    {
        float shot = 60.0f/timeBetwinBullet;
        int ret = (int)shot;
        if (shot - ret >= 0.5f) ret++;
        return ret;
    }
}
