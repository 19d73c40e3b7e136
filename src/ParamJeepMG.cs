/*
 * Assigns the machine-gun jeep's parameters in Awake: name, cost, attacker type, light class,
 * health, armor and firing figures. InitializeUnitParameters is empty.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс параметров юнита-джип с пулеметом.
/// </summary>
public class ParamJeepMG : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Джип с пулеметом";

        Cost = 60;
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.LightUnit;

        HealthMax = 2700;
        Armor = 10;

        TimeBetwinBullets = 0.075f;
        BulletPerGunFireMax = 7;
        BulletPerGunFireMin = 3;
        BulletInBoxMax = 50;
        
        // Same gun figures as the Hammer except a 6-second box reload.
        ReloadBoxTimerDefaulth = 6f;
        AimingTimeDefaulth = 0.3f;
        ExplosionRadius = 0;
    }

    public void InitializeUnitParameters()
    {
        
    }
}
