/*
 * Assigns the Leopard tank's parameters in Awake: name, cost, attacker type, heavy class, health,
 * armor, single-shot cannon figures and explosion radius. InitializeUnitParameters is empty.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс параметров юнита Леопард.
/// </summary>
public class ParamLeopard : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Танк Leopard";

        Cost = 360;
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.HeavyUnit;

        HealthMax = 17600;
        Armor = 50;

        TimeBetwinBullets = 7;
        // Minimum and maximum are both 1, so each firing uses exactly one round.
        BulletPerGunFireMax = 1;
        BulletPerGunFireMin = 1;
        BulletInBoxMax = 42;

        ReloadBoxTimerDefaulth = 30f;
        AimingTimeDefaulth = 1.5f;
        ExplosionRadius = 15f;
    }

    public void InitializeUnitParameters()
    {
        
    }
}
