/*
 * Gives the machine-gun jeep its navigation speed, acceleration, turn rate and HQ damage before
 * AttackerMove.Start directs it to the HQ.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс отвечает за перемещение юнита атака Джип с пулеметом.
/// </summary>
public class JeepMGMove : AttackerMove
{
    private const float SPEED                   = 8.5f;
    private const float ACCELERATION            = 5f;
    private const float ANGULAR_SPEED           = 55;
    private const int DEFAULT_DAMAGE_TO_HQ      = 600;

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
