using UnityEngine;

public class ShotingMissileApache : Shoting, ILaunchMissile
{
	private enum LauncherState
	{
		left, right
	}

	private LauncherState launcherState;
	private Vector3 launcherDefaultPosition;
	private Vector3 launcherLeftPosition;
	private Vector3 launcherRightPosition;
	private float launcherOffsetX = 1.5f;

	public override void Start()
	{
		base.Start();

		// Alternates each shot between launch points 1.5 units left and right of the rest
		// position, fires through GunShot, then returns to rest.
		launcherDefaultPosition = transform.localPosition;
		launcherLeftPosition    = new Vector3(transform.localPosition.x - launcherOffsetX, transform.localPosition.y, transform.localPosition.z);
		launcherRightPosition   = new Vector3(transform.localPosition.x + launcherOffsetX, transform.localPosition.y, transform.localPosition.z);
	}
	
	public void LaunchMissile()
	{
		timer += Time.deltaTime;
		
		if (timer >= timeBetwinBullets)
		{
			// The state starts at left, its default enum value, so the first shot comes from the
			// left point.
			switch (launcherState)
			{
			case LauncherState.left:
				transform.localPosition = launcherLeftPosition;
				launcherState = LauncherState.right;
				break;

			case LauncherState.right:
				transform.localPosition = launcherRightPosition;
				launcherState = LauncherState.left;
				break;
			}
    		
			GunShot();
			bulletsInBox  -= 1;
			bulletsPerGunfire -= 1;
			// The launcher is returned to rest right after the shot, so the offset lasts only for
			// GunShot's spawn.
			transform.localPosition = launcherDefaultPosition;
			timer = 0.0f;
		}
	}
}
