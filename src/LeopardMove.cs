/*
 * Sets the Leopard tank's slow navigation speed, acceleration, turn rate and high HQ damage before
 * AttackerMove.Start sends it toward the HQ.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс отвечает за перемещение юнита - атакующего Leopard.
/// </summary>
public class LeopardMove : AttackerMove
{
    private const float SPEED                   = 5f;
    private const float ACCELERATION            = 1f;
    private const float ANGULAR_SPEED           = 40f;
    private const int DEFAULT_DAMAGE_TO_HQ      = 1500;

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
