/*
 * A gun state machine layered on Shot and advanced one step per AI event. Awake subscribes to the
 * AI's lock and unlock events and maps each state to its handler; Start loads limits and timers
 * from param. The states cycle Targeting, Aiming (which also picks a burst size), Shooting and
 * Reloading. A subclass that implements ILaunchMissile takes over each firing step through
 * LaunchMissile and must then lower bulletsInBox and bulletsPerGunfire itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class Shoting : Shot
{
	protected enum WeaponState
	{
		Shooting,
		Aiming,
		Reloading,
		Targeting
	}
	
	private delegate void GunDelegate ();

	public float timeBetwinBullets;
    public int bulletsPerGunfireMin;
    public int bulletsPerGunfireMax;
	public int bulletsPerGunfire;
	public int bulletsInBoxMax;
	public int bulletsInBox;
	public float reloadBoxTimer;
	public float reloadBoxTimerDefault;
	public float aimingTime;
	public float aimingTimeDefault;
    public float minAttackDistance;
	public GameObject target;

	protected WeaponState weaponState = WeaponState.Targeting;

	private IUnitParametersGunShot iUPGH;
	private IReloadAmmo iReloadAmmo;
	private Dictionary<WeaponState, GunDelegate> _gunState;

    public override void Awake()
    {
        base.Awake();
        // Subscribing in Awake needs baseAI already assigned before this component wakes.
        baseAI.OnTargetLocked += ShootingStarted;
        baseAI.OnTargetUnlocked += ShootingStoped;
        _gunState = new Dictionary<WeaponState, GunDelegate>
        {
            {WeaponState.Aiming, Aiming},
            {WeaponState.Reloading, Reloading},
            {WeaponState.Shooting, Shootting},
            {WeaponState.Targeting, Targeting}
        };
    }

    public override void Start()
    {
        base.Start();
        
        iUPGH = param;

        // Param was converted to the interface without a cast, so this check fails only when param
        // is null, and the Inspector values are then kept.
        if (iUPGH is IUnitParametersGunShot)
        {
            range = iUPGH.MaxRange;
            timeBetwinBullets = iUPGH.TimeBetwinBullets;
            bulletsPerGunfireMin = iUPGH.BulletPerGunFireMin;
			bulletsPerGunfireMax = iUPGH.BulletPerGunFireMax;
            bulletsInBoxMax = iUPGH.BulletInBoxMax;
            
            reloadBoxTimerDefault = iUPGH.ReloadBoxTimerDefaulth;
		    aimingTimeDefault = iUPGH.AimingTimeDefaulth;
            minAttackDistance = iUPGH.MinRange;
        }

        bulletsInBox = bulletsInBoxMax;		
		reloadBoxTimer = reloadBoxTimerDefault;
		aimingTime = aimingTimeDefault;

        // The reload time is also passed back to param when it supports reload reporting.
        iReloadAmmo = param;

        if (iReloadAmmo is IReloadAmmo)
            iReloadAmmo.ReloadBoxTimerDef = reloadBoxTimerDefault;
    }

	protected void ShootingStarted()
	{
		// A pending reload takes its one step for this event. Targeting then runs on the next one.
		if (weaponState == WeaponState.Reloading)
		{
			_gunState[weaponState]();
		}
		else if (baseAI.currentTarget != null)
		{
			target = baseAI.currentTarget;
			_gunState[weaponState]();
		}
	}

	protected void ShootingStoped()
	{
        DisableEffects();
		// Forcing Reloading and running it once refills a partly used box at once, because the
		// countdown only applies to an empty box.
		weaponState = WeaponState.Reloading;
		_gunState[weaponState]();
	}

	protected void Reloading()
	{
		// Only an empty box waits out the timer, and each step reports the time left. A non-empty
		// box skips straight to the refill: 5 of 30 rounds become 30 in one step.
		if (bulletsInBox <= 0 && reloadBoxTimer > 0)
		{
			reloadBoxTimer -= Time.deltaTime;

			if (iReloadAmmo is IReloadAmmo)
				iReloadAmmo.GetEndReloadTimer(reloadBoxTimer);
			
			return;
		}

		reloadBoxTimer = reloadBoxTimerDefault;
		bulletsInBox = bulletsInBoxMax;
		weaponState = WeaponState.Targeting;
    }

    protected void Aiming()
	{
		if (aimingTime > 0)
		{
			aimingTime -= Time.deltaTime;
			return;
		}

		aimingTime = aimingTimeDefault;
		// The integer Random.Range excludes its maximum, so a minimum of 3 and a maximum of 6 give
		// bursts of 3 to 5, capped at the rounds left.
		bulletsPerGunfire = Random.Range(bulletsPerGunfireMin, bulletsPerGunfireMax);
		if (bulletsPerGunfire > bulletsInBox)
		{
			bulletsPerGunfire = bulletsInBox;
		}
		weaponState = WeaponState.Shooting;
	}

	protected void Shootting()
	{
		float distance = Vector3.Distance(transform.position, target.transform.position);

		// A target closer than the minimum distance, or an empty box, clears the target and sends
		// the gun to reload.
		if (bulletsInBox > 0 && distance > minAttackDistance)
		{
            if (bulletsPerGunfire > 0)
            {
                timer += Time.deltaTime;

                if (timer >= timeBetwinBullets && target != null)
                {
					ILaunchMissile ilaunchMissile = this as ILaunchMissile;

					if (ilaunchMissile is ILaunchMissile)
					{
						ilaunchMissile.LaunchMissile();
					}
					else
					{
						// GunShot resets timer to zero, which spaces the next shot by
						// timeBetwinBullets.
						GunShot();
						bulletsInBox  -= 1;
						bulletsPerGunfire -= 1;		
					}
                }

                // The flash stays on for a fifth of the interval: with a 0.5 s interval it turns
                // off after 0.1 s.
                if (timer >= timeBetwinBullets * effectDisplayTime)
                {
                    DisableEffects();
                }

            }
            else
            {
            	DisableEffects();
				// When the burst is spent, Targeting decides on the next event whether to aim
				// again or reload.
				weaponState = WeaponState.Targeting;
            }

		}
		else
		{
			target = null;
            DisableEffects();
			weaponState = WeaponState.Reloading;
		}
	}

	protected void Targeting()
	{
		if (baseAI.currentTarget != null)
		{
			weaponState = WeaponState.Aiming;
			return;
		}
		
		// With no target and a partly empty box, the gun reloads while idle.
		if (bulletsInBox < bulletsInBoxMax)
		{
			weaponState = WeaponState.Reloading;
			return;
		}
	}
}
