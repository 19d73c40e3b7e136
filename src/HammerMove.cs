/*
 * Sets the Hammer's navigation speed, acceleration, turn rate and HQ damage, then hands off to
 * AttackerMove, which sends the unit to the HQ.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс отвечает за перемещение юнита атака Хаммер.
/// </summary>
public class HammerMove : AttackerMove
{
    private const float SPEED                   = 7f;
    private const float ACCELERATION            = 2f;
    private const float ANGULAR_SPEED           = 55f;
    private const int DEFAULT_DAMAGE_TO_HQ      = 750;

    protected override void Start()
    {
        // These values are in place before base.Start runs.
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;
        defaultDamageToHQ = DEFAULT_DAMAGE_TO_HQ;
        base.Start();
    }

}
