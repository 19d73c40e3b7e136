/*
 * Sets the parameters for the Apache rocket launcher in Awake. It assigns no name or cost, only
 * type, class and firing figures.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс параметров ракетницы Апач.
/// </summary>
public class ParamApacheRocketLauncher : UnitParameters, IUnitParameters
{

    void Awake()
    {
        UnitType = GameRTD.UnitType.Attacker;
        UnitClass = GameRTD.UnitClass.FlightUnit;

        // These match the constants ApacheRocketLaunch assigns to itself: 0.3 between rockets, 38
        // per box, 30 to reload and 0.5 to aim.
        TimeBetwinBullets = 0.3f;
        BulletPerGunFireMax = 19;
        BulletPerGunFireMin = 8;
        BulletInBoxMax = 38;

        ReloadBoxTimerDefaulth = 30f;
        AimingTimeDefaulth = 0.5f;
    }

    public void InitializeUnitParameters()
    {
        
    }
}
