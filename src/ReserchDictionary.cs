using Base64_Encode_Decode;
using System;
using UnityEngine;

/// <summary>
/// Управление параметрами изучения оружия, реализовано через хранение общего словаря в playerprefs
/// </summary>
public class ReserchDictionary : MonoBehaviour
{
    /// <summary>
    /// Upper limit for a single research value, in percent.
    /// </summary>
    const string MAX_LEVEL_UP = "MjA="; //20
    /// <summary>
    /// Career points charged for each purchase.
    /// </summary>
    const string COST_LEVEL_UP = "Mw=="; //3
    
    private ReserchPoint rp;

	public void Start () {

        rp = GetComponent<ReserchPoint>();

	}

    private double CostLevelUp
    {
        get
        {
            return Convert.ToDouble(Common.bSF.Decode(COST_LEVEL_UP));
        }
    }
    private double MaximumLevelUp
    {
        get
        {
            return Convert.ToDouble(Common.bSF.Decode(MAX_LEVEL_UP));
        }
    }


    /// <summary>
    /// Levels up, if possible
    /// Скока попытаться прокачать характеристику, если хватает денег на прокачку то прокачивает, 
    /// еслии не достаточно денег - не делает.
    /// </summary>
    /// <param name="reserchType"></param>
    /// <returns> true если хватило денег на прокачку, false если нет</returns>
    public bool LevelUp(GameRTD.ReserchType reserchType, float lvlUpPercent)
    {
        // Returns true whenever the player can afford a purchase, even if the value is already at
        // its maximum and nothing is bought or charged.
        if (rp.LoadPlayerReserchPoint() >= CostLevelUp) //Проверяем, может ли игрок себе это позволить?
        {
            float lvl = PlayerPrefs.GetFloat(reserchType.ToString());
            // For example, at 15 a 5 step reaches 20 and is allowed, but at 20 it would go over
            // and is skipped.
            if (lvl + lvlUpPercent <= MaximumLevelUp)// Проверяем, можно ли еще прокачать этот пункт?
            {
                lvl += lvlUpPercent;
                PlayerPrefs.SetFloat(reserchType.ToString(), lvl);//Устанавливаем новое значение прокачки
                // The cost is subtracted by adding a negative amount to the stored total.
                rp.SavePlayerReserchPoint(-(int)CostLevelUp);//Снимаем "деньги" за прокачку
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Получить значения апгрейда типо 22 (%)
    /// </summary>
    /// <param name="reserchType"></param>
    /// <returns></returns>
    public float GetReserchValue(GameRTD.ReserchType reserchType)
    {
        return PlayerPrefs.GetFloat(reserchType.ToString());
    }

    /// <summary>
    /// получить умножитель (1.22)
    /// </summary>
    /// <param name="reserchType"></param>
    /// <returns></returns>
    public float GetReserchModifier(GameRTD.ReserchType reserchType)
    {
        // Converts a percentage into a fraction: 22 becomes 0.22.
        return PlayerPrefs.GetFloat(reserchType.ToString()) / 100;
    }

    /// <summary>
    /// Sets every research value to zero and returns the career points spent on them.
    /// </summary>
    public void Reset() {

        //Сбрасываем прокачку
        PlayerPrefs.SetFloat(GameRTD.ReserchType.soldierHp.ToString(), 0);
        PlayerPrefs.SetFloat(GameRTD.ReserchType.soldierArmor.ToString(), 0);
        PlayerPrefs.SetFloat(GameRTD.ReserchType.soldierSpdShoot.ToString(), 0);    

        PlayerPrefs.SetFloat(GameRTD.ReserchType.carHP.ToString(), 0);
        PlayerPrefs.SetFloat(GameRTD.ReserchType.carArmor.ToString(), 0);
        PlayerPrefs.SetFloat(GameRTD.ReserchType.carSpdShoot.ToString(), 0);

        PlayerPrefs.SetFloat(GameRTD.ReserchType.tankHP.ToString(), 0);
        PlayerPrefs.SetFloat(GameRTD.ReserchType.tankArmor.ToString(), 0);
        PlayerPrefs.SetFloat(GameRTD.ReserchType.tankSpdShoot.ToString(), 0);

        PlayerPrefs.SetFloat(GameRTD.ReserchType.buildingHP.ToString(), 0);
        PlayerPrefs.SetFloat(GameRTD.ReserchType.buildingArmor.ToString(), 0);

        //Сбрасываем очки карьеры
        rp.ResetPlayerReserchPoint(GameRTD.OpeningGameLevel);
    }
}
