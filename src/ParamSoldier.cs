/*
 * Assigns the enemy soldier's parameters in Awake: name, cost, attacker type, light class, health,
 * armor and rifle firing figures. InitializeUnitParameters is empty.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс описывает параметры юнита - атакующего Солдата (враг).
/// </summary>
public class ParamSoldier : UnitParameters, IUnitParameters
{

    void Awake()
    {
        UnitName = "Солдат";

        Cost = 25;
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.LightUnit;

        HealthMax = 2000;
        Armor = 10;

        TimeBetwinBullets = 0.075f;
        BulletPerGunFireMax = 3;
        BulletPerGunFireMin = 1;
        BulletInBoxMax = 20;

        // Shortest reload among these units, at 3 seconds for a box of 20.
        ReloadBoxTimerDefaulth = 3f;
        AimingTimeDefaulth = 0.3f;
        ExplosionRadius = 0;
    }

    public void InitializeUnitParameters()
    {
        
    }
}
