/*
 * Sets the heavy attacking tank's fixed cost, health, armor and weapon timings in Awake.
 * InitializeUnitParameters does nothing.
 */
using UnityEngine;

public class ParamAbrams : UnitParameters, IUnitParameters
{

    void Awake()
    {
        UnitName = "Танк M1 Abrams";
        Cost = 400;

        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.HeavyUnit;

        HealthMax = 12000;

        Armor = 40;

        // InfoUnitManager shows this 10 s gap as 6 shots per minute.
        TimeBetwinBullets     = 10f;
        BulletPerGunFireMax   =  1;
        BulletPerGunFireMin   =  1;
        BulletInBoxMax        = 42;
        ReloadBoxTimerDefaulth = 30f;

        AimingTimeDefaulth = 1.5f;
        ExplosionRadius    = 15f;
    }

    public void InitializeUnitParameters(){}
}
