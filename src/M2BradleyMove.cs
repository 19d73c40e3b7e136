/*
 * Gives the M2 Bradley its navigation speed, acceleration, turn rate and HQ damage, then lets
 * AttackerMove.Start direct it to the HQ.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс отвечает за перемещение юнита - атакующего M2Bradley.
/// </summary>
public class M2BradleyMove : AttackerMove
{
    private const float ROTATION_TURRET_SPEED   = 7.0f;
    private const float SPEED                   = 5f;
    private const float ACCELERATION            = 1.5f;
    private const float ANGULAR_SPEED           = 60f;
    private const int DEFAULT_DAMAGE_TO_HQ      = 1200;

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
