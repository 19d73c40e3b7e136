/*
 * Assigns the T72 tank's parameters in Awake, qualifying GameRTD enum names in full. It sets heavy
 * class, single-shot cannon figures and explosion radius; InitializeUnitParameters is empty.
 */
using UnityEngine;

/// <summary>
/// Класс параметров юнита Т72.
/// </summary>
public class ParamT72 : UnitParameters, IUnitParameters
{
    void Awake()
    {
        UnitName = "Танк Т72";

        Cost = 300;
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.HeavyUnit;

        HealthMax = 7700;
        Armor = 30;

        TimeBetwinBullets = 10;
        BulletPerGunFireMax = 1;
        // Minimum and maximum are both 1, so each firing uses exactly one round.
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
