/*
 * Sets the T-14 tank's stats in Awake, then adjusts them by the tank research modifiers. The scene
 * needs an object tagged UIReserch that carries a ReserchDictionary.
 */
using UnityEngine;


public class ParametersT14Armata : UnitParameters, IUnitParameters
{
    private void Awake()//инициализация
    {
        UnitName = "Танк Т-14 Армата";
        Cost = 2000;
        UnitType = GameRTD.UnitType.Defender;
        UnitClass = GameRTD.UnitClass.HeavyUnit;

        
        HealthMax = 8800;
        Armor = 65;

        TimeBetwinBullets = 3f;
        BulletPerGunFireMax = 1;
        BulletPerGunFireMin = 1;
        BulletInBoxMax = 46;
        ReloadBoxTimerDefaulth = 30f;
        AimingTimeDefaulth = 0.8f;

        InitializeUnitParameters();
    }

    public void InitializeUnitParameters()
    {
        var reserchDictionary = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();

        // The same fire-speed modifier shortens both intervals: 0.1 turns 3 s between shots into
        // 2.7 s and the 30 s reload into 27 s.
        TimeBetwinBullets *= (1 - reserchDictionary.GetReserchModifier(GameRTD.ReserchType.tankSpdShoot));
        ReloadBoxTimerDefaulth *= (1 - reserchDictionary.GetReserchModifier(GameRTD.ReserchType.tankSpdShoot));
        Armor *= (1 + reserchDictionary.GetReserchModifier(GameRTD.ReserchType.tankArmor));
        // Health grows and is truncated to int; tankHP 0.2 gives 10560.
        HealthMax = (int)(HealthMax * (1 + reserchDictionary.GetReserchModifier(GameRTD.ReserchType.tankHP)));
    }
}
