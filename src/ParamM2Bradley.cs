/*
 * Assigns the M2 Bradley's parameters in Awake: name, cost, attacker type, medium class, health,
 * armor and gun firing figures. InitializeUnitParameters is empty.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс параметров юнита М2Бедли.
/// </summary>
public class ParamM2Bradley : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Бронетранспортер М2 Бредли";

        Cost = 240;
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.MediumUnit;

        HealthMax = 7200;
        Armor = 25;

        TimeBetwinBullets = 0.1f;
        BulletPerGunFireMax = 7;
        BulletPerGunFireMin = 3;
        // Box of 100 with a 9-second reload.
        BulletInBoxMax = 100;
        
        ReloadBoxTimerDefaulth = 9f;
        AimingTimeDefaulth = 0.3f;
        ExplosionRadius = 0;
    }

    public void InitializeUnitParameters()
    {
        
    }
}
