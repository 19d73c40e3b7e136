/*
 * Assigns the Hammer's parameters in Awake: name, cost, attacker type, medium class, health, armor
 * and machine-gun figures. InitializeUnitParameters is empty.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс параметров юнита Хаммер.
/// </summary>
public class ParamHammer : UnitParameters, IUnitParameters
{

    void Awake()
    {
        UnitName = "Военный вездеход HMMWV Хамер";

        Cost = 120;
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.MediumUnit;

        HealthMax = 4100;
        Armor = 15;

        TimeBetwinBullets = 0.075f;
        BulletPerGunFireMax = 7;
        BulletPerGunFireMin = 3;
        BulletInBoxMax = 50;
        
        ReloadBoxTimerDefaulth = 8f;
        AimingTimeDefaulth = 0.3f;

        // Zero explosion radius, unlike the rocket and cannon units.
        ExplosionRadius = 0;
    }

    public void InitializeUnitParameters()
    {
        
    }
}
