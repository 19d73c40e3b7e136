/*
 * Fires homing rockets at the current target from alternating left and right launcher offsets.
 * Start fills RocketLauncher's settings from the constants and derives the side positions.
 * Shooting launches one rocket each time the timer passes the interval until the box is empty,
 * then switches the weapon to Reloading.
 */
using UnityEngine;

public class Mi24RocketLauncher : RocketLauncher
{
    private const float TIME_BETWIN_ROCKET = 0.3f;         // Время между выстрелами из рокетницы.
    private const float RANGE = 65f;                       // Дальнобойность
    private const int DEFAULT_ROCKET_IN_BOX = 38;          // Кол-во ракет в стандартном боезапасе
    private const float RELOAD_BOX_TIMER_DEFAULT = 30f;  // Время стандартного ожидания перезарядки
    private const float AIMING_TIME_DEFAULT = 0.5f;        // Время стандартного наведения на цель

    public Transform launcher;                             // Самарасе основа рокетницы для запуска снарядов

    private LauncherState launcherState;
    private Vector3 launcherDefaultPosition;
    private Vector3 launcherLeftPosition;
    private Vector3 launcherRightPosition;
    private float launcherOffsetX = 1f;

    public override void Start()
    {
        timeBetwinRocket = TIME_BETWIN_ROCKET;
        maxRange = RANGE;
        defaultRocketsInBox = DEFAULT_ROCKET_IN_BOX;
        reloadBoxTimerDefault = RELOAD_BOX_TIMER_DEFAULT;
        aimingTimeDefaulth = AIMING_TIME_DEFAULT;

        launcherDefaultPosition = launcher.localPosition;
        // With a default local x of 0, left sits at x -1 and right at x +1; y and z are unchanged.
        launcherLeftPosition = new Vector3(launcher.localPosition.x - launcherOffsetX, launcher.localPosition.y, launcher.localPosition.z);
        launcherRightPosition = new Vector3(launcher.localPosition.x + launcherOffsetX, launcher.localPosition.y, launcher.localPosition.z);

        // base.Start runs after the fields above are filled, so it sees these values.
        base.Start();
    }

    // ------------------------------
    protected override void Shooting()
    {
        if (rocketsInBox > 0)
        {
            timer += Time.deltaTime;

            if (timer >= timeBetwinRocket)
            {
                // launcherState starts at its default, left, so launches go left, right, left and
                // so on.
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
                
                GameObject rocketObject;

                // The rocket spawns at the shifted launcher but takes this object's rotation.
                rocketObject = (GameObject)Instantiate(rocket, launcher.position, transform.rotation);
                Rocket launchedRocket = rocketObject.GetComponent<Rocket>();
                launchedRocket.target = target;
                launchedRocket.IsHomingMissile = true;
                launchedRocket.Activate = true;

                // The launcher returns to center right after the spawn, so the offset lasts only
                // for this call.
                launcher.localPosition = launcherDefaultPosition;

                rocketsInBox--;

                // Resetting to 0 drops any overshoot: a timer of 0.32 against 0.3 starts the next
                // wait from 0, not 0.02.
                timer = 0;
            }
        }
        else
        {
            weaponState = WeaponState.Reloading;
        }
    }
    // ------------------------------
    enum LauncherState { left, right, }
}
