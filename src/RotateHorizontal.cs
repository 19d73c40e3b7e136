using UnityEngine;

/// <summary>
/// Turns the turret around Y toward a predicted lead point while locked, and eases it back to a
/// forward point otherwise.
/// </summary>
public class RotateHorizontal : RotateObject {

	private const float zOffset = 10.0f;
	public float speedRotation = 4f;
	private Vector3 defaultPos;
	private Vector3 targetLastPos;
	private Vector3 transformLastPos;
	private GameObject lastTarget;

	protected override void Start()
	{
		base.Start();
		defaultPos = transform.localPosition;
		defaultPos.x = 0;
		// Setting x to 0 and pushing z forward by 10 gives a point straight ahead of the turret
		// for the idle pose.
		defaultPos.z = defaultPos.z + zOffset;
		baseAI.OnTargetLocked += RotateToTarget;
		baseAI.OnTargetUnlocked += RotateToDefaulth;
		targetLastPos = Vector3.zero;
	}

	private void RotateToTarget()
	{
		if (baseAI.currentTarget != null)
		{

			Vector3 targetPos = baseAI.currentTarget.transform.position;
			// Расчет упреждения выстрела.
			// Находим общую дистанцию до цели (имитация выстрела).
			// Назначим переменную - Время полета мины.
			float distaceBeforeExplosion = Vector3.Distance(transform.position, targetPos);
			// Узнаем скорость полета mины.
			float speedBullet = param.ammo.GetComponent<Ammo>().speed;
			// Получаем время полета мины до цели во float.
			float fireTime = distaceBeforeExplosion / speedBullet;
			// Получаем единицу времени обновления кадра.
			float updateTimeDeltaTime = fireTime / Time.deltaTime;
			
			// Переменная для хранения скорости цели.
			Vector3 targetVelocity = Vector3.zero;

			// A new target has no last positions yet, so its first frame counts both as standing.
			if (baseAI.currentTarget != lastTarget)
			{
				targetLastPos = targetPos;
				transformLastPos = transform.position;
			}
			lastTarget = baseAI.currentTarget;

			// Если это оборона.
			if(baseAI is DefenderAI)
            {
				// A defender uses the target's change in position since the last frame as its
				// per-frame velocity.
				targetVelocity = DefenderTargetVelocity(targetPos);
            }
			// Если это атакующий юнит.
			if (baseAI is AttackerAI)
			{
				// An attacker uses the negated change in its own position since the last frame.
				targetVelocity = AttackerTargetVelocity();
			}

			// Точка ожирания цели.
			Vector3 velocityToTarget = targetPos + targetVelocity * updateTimeDeltaTime;

			// These positions are stored after use, so the next frame measures a one-frame change
			// in position.
			targetLastPos = baseAI.currentTarget.transform.position;

			transformLastPos = transform.position;

			// Lerp with speedRotation*deltaTime eases the turret toward the aim instead of
			// snapping it.
			transform.localRotation = Quaternion.Lerp(transform.localRotation, GetTargetHorizontalRotate(velocityToTarget), speedRotation * Time.deltaTime);
		}
	}

	private Vector3 DefenderTargetVelocity(Vector3 targetPos)
    {
		return targetPos - targetLastPos;
    }

	private Vector3 AttackerTargetVelocity()
	{
		return transformLastPos - transform.position;
	}

	private void RotateToDefaulth()
	{
		transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.LookRotation(defaultPos - transform.localPosition), speedRotation * Time.deltaTime);
	}
}
