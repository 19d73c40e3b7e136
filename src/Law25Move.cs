/*
 * Gives the Law25 its navigation speed, acceleration, turn rate and HQ damage, then lets
 * AttackerMove.Start aim it at the HQ.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс отвечает за перемещение юнита атакующего Law25.
/// </summary>
public class Law25Move : AttackerMove
{
    private const float ROTATION_TURRET_SPEED   = 7.0f;
    private const float SPEED                   = 6f;
    private const float ACCELERATION            = 2f;
    private const float ANGULAR_SPEED           = 55f;
    private const int DEFAULT_DAMAGE_TO_HQ      = 1050;

    protected override void Start()
    {
        // These values are set before base.Start runs.
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;
        defaultDamageToHQ = DEFAULT_DAMAGE_TO_HQ;
        base.Start();
    }

}
