/*
 * Gives the tank its speed, acceleration, turn rate and headquarters damage, and assigns them
 * before base.Start so they are already set when AttackerMove.Start runs.
 */
using UnityEngine;

public class AbramsMove : AttackerMove, IUnitMove
{
    private const float SPEED = 5f;
    private const float ACCELERATION = 1f;
    private const float ANGULAR_SPEED = 40f;
    private const int DEFAULT_DAMAGE_TO_HQ = 1500;

    protected override void Start ()
    {
        //стартовые свойства танка
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;
        defaultDamageToHQ = DEFAULT_DAMAGE_TO_HQ;

        base.Start();
    }
}
