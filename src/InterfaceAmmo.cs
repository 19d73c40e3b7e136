/*
 * Declares contracts for projectiles and weapons: the shot point and hit handling, area detonation
 * with a radius, building a flight path toward a target, reload timers, a list of enemies in the
 * scene, and a bullet's target, flight time and hit state.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IAmmo
{
    Vector3 PointShoot
    {
        get;
        set;
    }
    void ItHits();
}

public interface IDetonateAmmo
{
    float ExplosionRadiusAmmo
    {
        get;
        set;
    }
    void DetonateAmmo();
}

public interface IConstructionFlightPath
{
    void ConstructionFlightPath(GameObject target);
}

public interface IReloadAmmo
{
    float ReloadTimer
    {
        get;
        set;
    }
    float ReloadBoxTimerDef
    {
        get;
        set;
    }

    void UpdatePositionReloadAmmo();
    void GetEndReloadTimer(float reloadTimer);
}

public interface IGameStatistic
{
    void AddToScene();
    void RemoveToScene();
    List<GameObject> EnemyList();

}

public interface IBullet
{
	GameObject Target
	{
		get; 
		set;
	}
	float FlightTime
	{
		get; 
		set;
	}
	bool IsHit
	{
		get; 
		set;
	}
}
