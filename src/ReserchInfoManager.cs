/*
 * Fills a text field with a description of the upgrade branch chosen by resTypeUnit, in English or
 * Russian depending on GameRTD.GetLanguageGame. The four builder methods each write their result
 * into the shared info field and return it; Start and then every Update rebuild the whole table
 * from them, and GetReserchInfo copies one entry into infoTxt.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ReserchInfoManager : MonoBehaviour
{
    /// <summary>
    /// Keys of the description table; each has exactly one entry, added in Start and again in
    /// Update.
    /// </summary>
    public enum ReserchTypeUnit
    {
        firepoint,
        armoredCar,
        tank,
        headquater
    };
    public ReserchTypeUnit resTypeUnit;

    public Text infoTxt;

    private Dictionary<ReserchTypeUnit, string> reserchInfo;
    /// <summary>
    /// Scratch field reused by all four builders; the table keeps the returned strings, so a later
    /// builder overwriting it does not change entries already stored.
    /// </summary>
    private string info;
    // Use this for initialization
    void Start()
    {
        reserchInfo = new Dictionary<ReserchTypeUnit, string>
        {
            {ReserchTypeUnit.firepoint, GetResInfoFirePoint()},
            {ReserchTypeUnit.armoredCar, GetResInfoArmorCar()},
            {ReserchTypeUnit.tank, GetResInfoTank()},
            {ReserchTypeUnit.headquater, GetResInfoHeadquater()}
        };
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt each frame so that a language change made elsewhere shows up on the next
        // GetReserchInfo call without reloading the scene.
        reserchInfo = new Dictionary<ReserchTypeUnit, string>
        {
            {ReserchTypeUnit.firepoint, GetResInfoFirePoint()},
            {ReserchTypeUnit.armoredCar, GetResInfoArmorCar()},
            {ReserchTypeUnit.tank, GetResInfoTank()},
            {ReserchTypeUnit.headquater, GetResInfoHeadquater()}
        };
    }

    public void GetReserchInfo()
    {
        // Uses the table as of the last Start or Update, so calling it before Start has run throws
        // a NullReferenceException.
        infoTxt.text = reserchInfo[resTypeUnit];
    }

    private string GetResInfoFirePoint()
    {
        // Cleared first so that a language with no case below yields an empty string rather than
        // the previous builder's text.
        info = string.Empty;
        // Only Eng and Rus are handled; any other value returned here leaves info empty.
        switch (GameRTD.GetLanguageGame())
        {
            case GameRTD.Language.Eng:
                {
                    info = "Upgrading the rate of fire, booking and survivability firing points (armored covers, checkpoints, infantry behind cover)\n\r Upgrading to 10% of all the parameters including at checkpoints sniper.\n\r Upgrading to 15% of all the parameters including at checkpoints rocket launcher.";
                    break;
                }
            case GameRTD.Language.Rus:
                {
                    info = "Модернизация темпа стрельбы, бронирования и живучести огневых точек (бронеколпаков, блок-постов, пехотинцев в укрытии).\n\r Модернизация до 10% всех параметров включает на блок-посте снайпера.\n\r Модернизация до 15% всех параметров включает на блок-посте гранатометчика.";
                    break;
                }
        }

        

        return info;
    }

    private string GetResInfoArmorCar()
    {
        info = string.Empty;
        switch (GameRTD.GetLanguageGame())
        {
            case GameRTD.Language.Eng:
                {
                    info = "Upgrading the rate of fire, booking and survivability of armored vehicles (BTR-70).";
                    break;
                }
            case GameRTD.Language.Rus:
                {
                    info = "Модернизация темпа стрельбы, бронирования и живучести бронемашин (БТР-70).";
                    break;
                }
        }
        return info;
    }

    private string GetResInfoTank()
    {
        info = string.Empty;
        switch (GameRTD.GetLanguageGame())
        {
            case GameRTD.Language.Eng:
                {
                    info = "Upgrading the rate of fire, booking and survivability of tanks (T-90, T-14 \"Armata\" TOS-1A).";
                    break;
                }
            case GameRTD.Language.Rus:
                {
                    info = "Модернизация в области увеличения темпа стрельбы, бронирования и живучести танков (Т-90, Т-14 \"Армата\", ТОС-1А).";
                    break;
                }
        }
        return info;
    }

    private string GetResInfoHeadquater()
    {
        // Same pattern as the builders above: cleared, chosen by language, returned.
        info = string.Empty;

        switch (GameRTD.GetLanguageGame())
        {
            case GameRTD.Language.Eng:
                {
                    info = "Upgrading in reservations and survivability of the control center. ";
                    break;
                }
            case GameRTD.Language.Rus:
                {
                    info = "Модернизация в области увеличения бронирования и живучести центра управления. ";
                    break;
                }
        }
        return info;
    }

}
