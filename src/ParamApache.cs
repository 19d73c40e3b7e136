/*
 * Fills the Apache's UnitParameters in Awake: its display name, cost, attacker type, flight class,
 * health, armor and gun firing figures. InitializeUnitParameters does nothing.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс параметров юнита Апач.
/// </summary>
public class ParamApache : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Штурмовой вертолет Apache";

        Cost = 650;
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.FlightUnit;

        HealthMax = 13200;
        Armor = 35f;

        TimeBetwinBullets = 0.1f;
        BulletPerGunFireMax = 15;
        BulletPerGunFireMin = 7;
        BulletInBoxMax = 1200;

        ReloadBoxTimerDefaulth = 30f;
        AimingTimeDefaulth = 0.5f;
    }

    public void InitializeUnitParameters()
    {

    }

}
