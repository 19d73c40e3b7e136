/*
 * Assigns the rocket jeep's parameters in Awake: name, cost, attacker type, medium class, health,
 * armor, rocket firing figures and a nonzero explosion radius. InitializeUnitParameters is empty.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс параметров юнита-джип с ракетной установкой.
/// </summary>
public class ParamJeepNURS : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Джип с ракетной установкой";

        Cost = 100;
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.MediumUnit;

        HealthMax = 2750;
        Armor = 10;

        TimeBetwinBullets = 0.3f;
        BulletPerGunFireMax = 5;
        BulletPerGunFireMin = 4;
        BulletInBoxMax = 20;

        ReloadBoxTimerDefaulth = 20f;
        AimingTimeDefaulth = 0.3f;
        // Splash radius of 10, unlike the machine-gun units, which set 0.
        ExplosionRadius = 10f;
    }

    public void InitializeUnitParameters()
    {
        
    }
}
