/*
 * Drives the Apache helicopter as an attacker that shuttles between the HQ and its wave's spawn
 * point, rather than ending its run at the HQ. Start sets the movement constants before the base
 * setup. It then subscribes to the AI's lock and unlock events, so the helicopter halts and turns
 * toward a locked target and resumes at full speed when the lock ends. Trigger contacts flip the
 * move target between StartPoint and basePoint. Climb raises the hover height while no target is
 * held.
 */
using UnityEngine;

/// <summary>
/// Класс отвечает за перемещение вертолета Апач.
/// </summary>
public class ApacheMove : AttackerMove, IHelicopterMove
{
    private const float SPEED                   = 15f;
    private const float ACCELERATION            = 5f;
    private const float ANGULAR_SPEED           = 55f;
    /// <summary>
    /// Zero, so the HQ damage that AttackerMove applies on arrival takes no health from the HQ.
    /// </summary>
    private const int DEFAULT_DAMAGE_TO_HQ      = 0;
    private const float CEILING_FLIGHT          = 700f;

    private BaseAI ai;
    private Transform startPoint;
    private Transform basePoint;
    private float rateOfClimb;

    protected override void Start()
    {
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;
        defaultDamageToHQ = DEFAULT_DAMAGE_TO_HQ;
        base.Start();

        ai = GetComponent<BaseAI>();
        ai.OnTargetLocked += StopAndRotateToTarget;
        ai.OnTargetUnlocked += ContinueMove;

        // Found by tag, while AttackerMove.Start looks the HQ up by name using the same constant.
        basePoint = GameObject.FindGameObjectWithTag(HQ_GAME_OBJECT_NAME).transform;
        // The start point is the spawn point of the current wave, where the helicopter came from.
        StartPoint = GameObject.FindGameObjectWithTag("Spawner").GetComponent<ManagerWaves>().currentSpawnPoint;
        // Climb rate in height units per second. At 60 frames per second the offset rises by 1
        // each frame, so climbing from 0 to CEILING_FLIGHT (700) takes about 11.7 seconds.
        rateOfClimb = 60f;
    }

    void OnTriggerEnter(Collider other)
    {
        GameObject otherObj = other.gameObject;

        if (otherObj.tag == HQ_GAME_OBJECT_NAME)
        {
            // Touching the HQ sends the helicopter back to its spawn point, and touching a
            // SpawnPoint-tagged object sends it to the HQ again, so it keeps looping.
            moveTarget = StartPoint;
        }

        if (otherObj.tag == "SpawnPoint")
        {
            moveTarget = basePoint;
        }
    }

    public Transform StartPoint
    {
        get { return startPoint;}
        set { startPoint = value; }
    }

    public void Climb()
    {
        // Climbs only while no target is locked. The last step can overshoot 700 by at most one
        // frame's climb.
        if (ai.currentTarget == null && navAgent.baseOffset < CEILING_FLIGHT)
        {
            navAgent.baseOffset += rateOfClimb * Time.deltaTime;
        }
    }

    public void StopAndRotateToTarget()
    {
        // Requires ai.currentTarget to be non-null and to carry a UnitHealth component.
        navAgent.speed = 0;

        UnitHealth enemyHealth = ai.currentTarget.GetComponent<UnitHealth>();
        if (!enemyHealth.isDead)
        {
            Vector3 enemy = ai.currentTarget.transform.position;
            // The target's height is replaced with the helicopter's own, so the turn happens only
            // around the vertical axis and the nose does not pitch.
            Vector3 currentPos = new Vector3(enemy.x, transform.position.y, enemy.z);
            // Each call closes a fraction 5 * deltaTime of the remaining angle, about 0.083 at 60
            // frames per second, instead of snapping straight to the target.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(currentPos - transform.position), 5 * Time.deltaTime);
        }
    }

    public void ContinueMove()
    {
        // Restores the fixed SPEED constant.
        navAgent.speed = SPEED;
    }

}
