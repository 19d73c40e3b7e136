/*
 * Fires the TOS-1A launcher in salvos. While rockets remain, a timer runs, and each time it
 * reaches the interval two rockets are launched on ballistic paths at the target, each from a
 * randomly jittered launcher position. When the box is empty, the weapon switches to reloading.
 */
using UnityEngine;

public class TOS1A_RocketLauncher : RocketLauncher
{
    private const int COUNT_START_ROCKET = 2; //кол-во ракет ТОС1А, всегда 2
    private const float maxOffsetX = 0.5f; //максимальное смещение пусковой по X
    private const float maxOffsetY = 0.44f; //максимальное смещение пусковой по Y

    private Vector3 defPosition;

    override public void Start()
    {
        base.Start();

        // Captured after base.Start as the rest position that the launcher returns to after each
        // rocket.
        defPosition = transform.localPosition;
    }

    override protected void Shooting()
    {
        if (rocketsInBox > 0)
        {
            timer += Time.deltaTime;

            if (timer >= timeBetwinRocket)
            {
                PlayAudioLaunchRocket();

                for (int i = 0; i < COUNT_START_ROCKET; i++)//Запуск двух ракет
                {
                    // The jitter is measured from the rest position, which is restored after each
                    // rocket, so offsets do not build up.
                    transform.localPosition = getNewLauncherPosition();//новый локальный позишен

                    var rocketInst = (GameObject)Instantiate(rocket, transform.position, transform.rotation);//ракета инстанцируется
                    var flightBalistic = rocketInst.GetComponent<BalisticRocketKinematic>();
                    flightBalistic.LaunchRocket(target);//баллистический полет

                    transform.localPosition = defPosition;
                    rocketsInBox -= 1;
                }
                // Reset rather than reduced, so any time past the interval is dropped.
                timer = 0;
            }
        }
        else
        {
            weaponState = WeaponState.Reloading;
        }
    }

	private Vector3 getNewLauncherPosition()//установка нового положения ТОС1А
	{
		// Offsets are uniform within ±0.5 on x and ±0.44 on y; z is left unchanged.
		return new Vector3(transform.localPosition.x + Random.Range(-maxOffsetX, maxOffsetX), transform.localPosition.y + Random.Range(-maxOffsetY, maxOffsetY), transform.localPosition.z);
	}
}
