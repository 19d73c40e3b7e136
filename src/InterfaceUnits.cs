/*
 * Declares contracts for unit setup: stat groups for health, combat and identity, spawner
 * initialization, movement toward a target, ammo flight, target engagement, helicopter manoeuvres,
 * missile launch, and wave money settings. DictionaryUnits checks that a parameters component
 * implements the health, gun and AI groups before it reads stats from it.
 */
using UnityEngine;

public interface IUnitParameters
{
    /// <summary>
    /// The implementations shown scale stats that are already set, so calling this a second time
    /// applies the research modifiers again.
    /// </summary>
    void InitializeUnitParameters();
}

public interface ISpawnerUnit
{
    void LoadInstantiateObject();
    void InitializeObject(Transform spawnPoint, int count, float startTime, float endTime);
}

public interface IUnitParametersHealth
{
    int HealthMax { get; set; }
    double Armor { get; set; }
}

public interface IUnitParametersAI
{
    string UnitName { get; set; }
    /// <summary>
    /// Read as a unit's price; DictionaryUnits reports 0 for components that lack this interface.
    /// </summary>
    int Cost { get; set; }
    GameRTD.UnitType UnitType { get; set; }
    GameRTD.UnitClass UnitClass { get; set; }
}

public interface IUnitParametersGunShot
{
    float DamagePerShot { get; set; }
    float TimeBetwinBullets { get; set; }
    float MaxRange { get; set; }
    float MinRange { get; set; }
    float ExplosionRadius { get; set; }

    int BulletPerGunFireMax { get; set; }
    int BulletPerGunFireMin { get; set; }
    int BulletInBoxMax { get; set; }
    float ReloadBoxTimerDefaulth { get; set; }

    float AimingTimeDefaulth { get; set; }
}

public interface IUnitMove
{
    //получение точки назначения для AI
    Transform MainTargetMove
    {
        get;
        set;
    }

    //передвижение юнита
    void MoveToNextNavPoint();
}

public interface IFlightAmmo
{
    void FlightAmmo();
}

public interface ITargetEngagement
{
    void TargetEngagement(GameObject target);
}

public interface IHelicopterMove
{
    Transform StartPoint
    {
        get;
        set;
    }
    void Climb();
    void StopAndRotateToTarget();
    void ContinueMove();
}



public interface ILaunchMissile
{
    void LaunchMissile();
}

public interface IManagerWaves
{
    int SumAddMoney
    {
        get;
        set;
    }

    float DefTimerMoney
    {
        get;
        set;
    }
}
