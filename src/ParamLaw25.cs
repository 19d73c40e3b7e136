/*
 * Assigns the Law25's parameters in Awake: name, cost, attacker type, medium class, health, armor
 * and gun firing figures. InitializeUnitParameters is empty.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс параметров юнита Law25.
/// </summary>
public class ParamLaw25 : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Военный вездеход LAW25 Страйкер";

        Cost = 140;
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.MediumUnit;

        HealthMax = 5000;
        Armor = 15;

        TimeBetwinBullets = 0.1f;
        BulletPerGunFireMax = 7;
        BulletPerGunFireMin = 3;
        // Box of 100 with a 19-second reload, longer than the Bradley's 9 seconds with the same
        // box size.
        BulletInBoxMax = 100;

        ReloadBoxTimerDefaulth = 19f;
        AimingTimeDefaulth = 0.3f;
        ExplosionRadius = 0;
    }

    public void InitializeUnitParameters()
    {
        
    }
}
