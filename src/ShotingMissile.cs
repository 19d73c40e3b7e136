/*
 * Fires volleys of two ballistic rockets when Shoting hands over its firing step. For each rocket,
 * the launcher's local position is jittered by up to 0.5 on x and 0.44 on y around its rest point.
 * The rocket is spawned there and launched at the AI's current target, then the launcher returns
 * to rest.
 */
using UnityEngine;

public class ShotingMissile : Shoting, ILaunchMissile
{
	private const int COUNT_START_ROCKET = 2;
	private const float maxOffsetX = 0.5f;
	private const float maxOffsetY = 0.44f;

	private int indexStartRocket;

	private Vector3 defPosition;

	public override void Start()
	{
		base.Start();

		defPosition = transform.localPosition;
	}

	private Vector3 getNewLauncherPosition()
	{
		return new Vector3(transform.localPosition.x + Random.Range(-maxOffsetX, maxOffsetX), 
		                   transform.localPosition.y + Random.Range(-maxOffsetY, maxOffsetY), 
		                   transform.localPosition.z);	
	}

	public void LaunchMissile()
	{
		// Shoting has already advanced the timer past the interval before calling here, so this
		// second increment leaves the check below passing whenever a target exists.
		timer += Time.deltaTime;

		if (timer >= timeBetwinBullets && baseAI.currentTarget != null)
		{
			while (indexStartRocket < COUNT_START_ROCKET)
			{
				// The jitter starts from defPosition because the position is restored after each
				// rocket.
				transform.localPosition = getNewLauncherPosition();

				GameObject rocket
				= (GameObject)Instantiate(param.ammoGO, transform.position, transform.rotation);

				BalisticRocketKinematic lRocket = rocket.GetComponent<BalisticRocketKinematic>();
					
				lRocket.LaunchRocket(baseAI.currentTarget);

				transform.localPosition = defPosition;
				indexStartRocket++;
			}
			
			indexStartRocket = 0;

			// Each volley removes COUNT_START_ROCKET from the box and from the burst.
			bulletsInBox -= COUNT_START_ROCKET;
			bulletsPerGunfire -= COUNT_START_ROCKET;

			timer = 0.0f;
		}
	}
}
