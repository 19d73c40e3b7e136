/*
 * Fires homing rockets through a four-state machine driven by the AI's events rather than by
 * Update. Each target-locked event runs one step of the current state; an unlock runs one reload
 * step. The states cycle Targeting, Aiming, Shooting, Reloading, then Targeting again, and every
 * timer advances by one Time.deltaTime per event call.
 */
using UnityEngine;
using System.Collections.Generic;

public class RocketLauncher : MonoBehaviour
{
	protected enum WeaponState
	{
		Shooting,
		Aiming,
		Reloading,
		Targeting
	}

    public BaseAI baseAI;
    public UnitParameters param;
	public float timer;
	public float timeBetwinRocket;
	public float maxRange;
	public float minRange;
	public int rocketsInBox;
	public int defaultRocketsInBox;
	public float reloadBoxTimer;
	public float reloadBoxTimerDefault;
	public float aimingTime;
	public float aimingTimeDefaulth;
	public GameObject target;
    public GameObject rocket;

	protected WeaponState weaponState = WeaponState.Targeting;
	protected AudioSource launchAudio;

	private delegate void LauncherDelegate();
	private Dictionary<WeaponState, LauncherDelegate> _launcherState;

	public virtual void Start()
	{
		IUnitParametersGunShot iUPGH = param;

		// Param was assigned to the interface without a cast, so this check fails only when param
		// is null, and the Inspector values are then kept.
		if (iUPGH is IUnitParametersGunShot)
		{
			timeBetwinRocket = iUPGH.TimeBetwinBullets;
			maxRange = iUPGH.MaxRange;
			minRange = iUPGH.MinRange;
			defaultRocketsInBox = iUPGH.BulletInBoxMax;
			reloadBoxTimerDefault = iUPGH.ReloadBoxTimerDefaulth;
			aimingTimeDefaulth = iUPGH.AimingTimeDefaulth;
		}

		rocketsInBox = defaultRocketsInBox;		
		reloadBoxTimer = reloadBoxTimerDefault;
		aimingTime = aimingTimeDefaulth;

		_launcherState = new Dictionary<WeaponState, LauncherDelegate>
		{
			{WeaponState.Aiming, Aiming},
			{WeaponState.Reloading, Reloading},
			{WeaponState.Shooting, Shooting},
			{WeaponState.Targeting, Targeting}
		};

		// Subscribing here means the launcher reacts only to the AI's lock and unlock events.
		baseAI.OnTargetLocked += LaunchingStarted;
		baseAI.OnTargetUnlocked += LaunchingStoped;
	}
	
	void Update ()
	{
	}

	private void LaunchingStarted()
	{
		target = baseAI.currentTarget;
		if (target != null)
		{
			// A dead target stops the state machine from advancing for that event.
			if (target.GetComponent<UnitHealth>().isDead == false)
			{
				_launcherState[weaponState]();
			}
		}
	}

	private void LaunchingStoped()
	{
		// With rockets still in the box this step does nothing, so an unlock never cuts a partial
		// box short.
		Reloading();
	}

	private void Reloading()
	{
		if (rocketsInBox > 0)
			return;

		if (reloadBoxTimer > 0)
		{
			reloadBoxTimer -= Time.deltaTime;
			return;
		}

		// With an empty box, the default timer is spent across reload calls; the refill then
		// returns the launcher to Targeting.
		rocketsInBox = defaultRocketsInBox;
		reloadBoxTimer = reloadBoxTimerDefault;
		weaponState = WeaponState.Targeting;
	}

	private void Aiming()
	{
		// The switch happens on the call after the timer runs out, and the timer is reset for the
		// next aim.
		if (aimingTime <= 0.0f)
		{
			aimingTime = aimingTimeDefaulth;
			weaponState = WeaponState.Shooting;
			return;
		}

		aimingTime -= Time.deltaTime;
	}

	protected virtual void Shooting()
	{
		if (rocketsInBox > 0)
		{
			timer += Time.deltaTime;

			if (timer >= timeBetwinRocket)
			{
				PlayAudioLaunchRocket();

				// Each rocket is spawned at the launcher's pose and set to home on the current
				// target at once.
				GameObject go = (GameObject)Instantiate(rocket, transform.position, transform.rotation);
				Rocket rocketObj = go.GetComponent<Rocket>();

				rocketObj.target = target;
				rocketObj.IsHomingMissile = true;
				rocketObj.Activate = true;
				rocketsInBox -= 1;
				timer = 0.0f;
			}
		}
		else
		{
			// An empty box only changes state here; the refill happens over later reload calls.
			weaponState = WeaponState.Reloading;
		}
	}

	private void Targeting()
	{
		// LaunchingStarted sets target before dispatching, so in practice this always moves on to
		// Aiming.
		if (target != null)
		{
			weaponState = WeaponState.Aiming;
			return;
		}
	}

	protected virtual void PlayAudioLaunchRocket()
	{
		// The AudioSource is fetched on every launch.
		launchAudio
		= GetComponent<AudioSource>();
		
		if (launchAudio != null)
			launchAudio.Play();
	}
}
