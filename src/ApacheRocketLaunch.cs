/*
 * Fires homing rockets from the Apache, alternating the launch point one unit left and right of
 * the launcher's rest position. Start fills the inherited RocketLauncher fields from constants and
 * caches the three local positions before calling base.Start. Shooting releases one rocket each
 * time the accumulated timer reaches timeBetwinRocket. Once the box is empty, it sets weaponState
 * to Reloading.
 */
using UnityEngine;

/// <summary>
/// Класс стреляет ракетами из установок вертолета Апач.
/// </summary>
public class ApacheRocketLaunch : RocketLauncher
{
    private const float TIME_BETWIN_ROCKET = 0.3f;
    private const float RANGE = 65f;
    private const int DEFAULT_ROCKET_IN_BOX = 38;
    private const float RELOAD_BOX_TIMER_DEFAULT = 30f;
    private const float AIMING_TIME_DEFAULT = 0.5f;

    public Transform launcher;
    /// <summary>
    /// Sideways shift, in local units, for the left and right launch positions.
    /// </summary>
    private float launcherOffsetX = 1f;
    /// <summary>
    /// Starts as left, the enum's default value, so the first rocket leaves from the left position.
    /// </summary>
    private LauncherState launcherState;
    private Vector3 launcherDefaultPosition;
    private Vector3 launcherLeftPosition;
    private Vector3 launcherRightPosition;

    public override void Start()
    {
        timeBetwinRocket = TIME_BETWIN_ROCKET;
        maxRange = RANGE;
        defaultRocketsInBox = DEFAULT_ROCKET_IN_BOX;
        reloadBoxTimerDefault = RELOAD_BOX_TIMER_DEFAULT;
        aimingTimeDefaulth = AIMING_TIME_DEFAULT;

        // Captured once, so every shot returns the launcher to this original local position.
        launcherDefaultPosition = launcher.localPosition;
        launcherLeftPosition = new Vector3(launcher.localPosition.x - launcherOffsetX, launcher.localPosition.y, launcher.localPosition.z);
        launcherRightPosition = new Vector3(launcher.localPosition.x + launcherOffsetX, launcher.localPosition.y, launcher.localPosition.z);
        base.Start();
    }

    protected override void Shooting()
    {
        if (rocketsInBox > 0)
        {
            timer += Time.deltaTime;
            // The timer is reset to 0 rather than reduced, so shots are at least 0.3 seconds
            // apart. A full box of 38 rockets takes at least about 38 × 0.3 = 11.4 seconds.
            if (timer >= timeBetwinRocket)
            {
                switch (launcherState)
                {
                    case LauncherState.left:
                        launcher.localPosition = launcherLeftPosition;
                        launcherState = LauncherState.right;
                    break;

                    case LauncherState.right:
                        launcher.localPosition = launcherRightPosition;
                        launcherState = LauncherState.left;
                        break;
                }

                PlayAudioLaunchRocket();
                // The rocket is spawned at the launcher's shifted position.
                var currentRocket = (GameObject)Instantiate(rocket, launcher.position, transform.rotation);
                Rocket rocketClass = currentRocket.GetComponent<Rocket>();
                // Each rocket gets the current target and is made homing and active right after it
                // spawns.
                rocketClass.target = target;
                rocketClass.IsHomingMissile = true;
                rocketClass.Activate = true;
                // The shift lasts only for the Instantiate call above, so no frame renders the
                // launcher off its rest position.
                launcher.localPosition = launcherDefaultPosition;
                rocketsInBox--;
                timer = 0;
            }
        }
        else
        {
            // Reached on every call while the box is empty, and nothing in this class refills
            // rocketsInBox.
            weaponState = WeaponState.Reloading;
        }
    }

    private enum LauncherState { left, right }

}
