/*
 * Moves the rocket jeep like other attackers, but halts it while its AI holds a target lock and
 * restores SPEED when the lock ends.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс отвечает за перемещение юнита атакующего Джип с ракетой.
/// </summary>
public class JeepNURSMove : AttackerMove
{
    private const float SPEED                   = 8.5f;
    private const float ACCELERATION            = 5f;
    private const float ANGULAR_SPEED           = 55f;
    private const int DEFAULT_DAMAGE_TO_HQ      = 600;

    private BaseAI bAI;

    protected override void Start()
    {
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;
        defaultDamageToHQ = DEFAULT_DAMAGE_TO_HQ;
        base.Start();

        // Subscribed after base.Start. The handlers change only the agent's speed, not its
        // destination, so movement continues along the same path after a stop.
        bAI = GetComponent<BaseAI>();
        bAI.OnTargetLocked += StopMove;
        bAI.OnTargetUnlocked += ResumeMove;

    }

    void StopMove()
    {
        navAgent.speed = 0;
    }

    void ResumeMove()
    {
        // Restores the fixed SPEED constant.
        navAgent.speed = SPEED;
    }

}
