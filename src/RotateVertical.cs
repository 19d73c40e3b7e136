/*
 * Pitches a barrel by subscribing to the owner's lock and unlock events in Start, so it moves on
 * each frame that BaseAI raises them. While a target is locked, it turns toward the target's aim
 * point; otherwise it turns toward a raised rest point. Each call lerps a fraction of
 * speedRotation times deltaTime toward the goal.
 */
using UnityEngine;

public class RotateVertical : RotateObject {
	
	// Переменная скорости вращения.
	public float speedRotation = 4f;
	// Переменная дефолтного вращения башни при бездействи.
	private Vector3 defaultPos;
	// Вертикальное смещение.
	public float verticalOffset = 3.0f;

	protected override void Start()
	{
		base.Start();

		// The rest point is the body's local position lifted by verticalOffset, which is later
		// passed to GetTargetVerticalRotate.
		defaultPos = baseBody.localPosition;
		defaultPos.y = defaultPos.y + verticalOffset;
		baseAI.OnTargetLocked += RotateToTarget;
		baseAI.OnTargetUnlocked += RotateToDefaulth;
	}
	// Вращение ствола к цели.
	protected virtual void RotateToTarget()
    {
        if (baseAI.currentTarget != null)
        {
			// Уствновка цели цели.
			BaseAI enemy = baseAI.currentTarget.GetComponent<BaseAI>();
			Vector3 targetPosition = baseAI.currentTarget.transform.position;
			// Aims at the enemy's targetGO when one is set, otherwise at its root; the enemy must
			// carry a BaseAI.
			if (enemy.targetGO != null)
			{
				targetPosition = enemy.targetGO.transform.position;
			}
            else
            {
				targetPosition = baseAI.currentTarget.transform.position;
			}
			transform.localRotation = Quaternion.Lerp(transform.localRotation, GetTargetVerticalRotate(targetPosition), speedRotation * Time.deltaTime);
        }
	}
	// Вращение ствола на дефолтное положение.
	protected virtual void RotateToDefaulth()
    {
		transform.localRotation = Quaternion.Lerp(transform.localRotation, GetTargetVerticalRotate(defaultPos), speedRotation * Time.deltaTime);
	}
}
