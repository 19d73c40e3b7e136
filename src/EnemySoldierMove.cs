/*
 * Moves the enemy soldier using its own movement constants, and drives the walking animation from
 * whether the soldier moved since the previous frame.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс отвечает за перемещение юнита - атакующего Солдат (враг).
/// </summary>
public class EnemySoldierMove : AttackerMove
{
    private const float SPEED                   = 4f;
    private const float ACCELERATION            = 4f;
    private const float ANGULAR_SPEED           = 90f;
    private const int DEFAULT_DAMAGE_TO_HQ      = 300;
    private Vector3 prevPosition;
    private Animator animator;

    protected override void Start()
    {
        speed = SPEED;
        acceleration = ACCELERATION;
        angularSpeed = ANGULAR_SPEED;
        defaultDamageToHQ = DEFAULT_DAMAGE_TO_HQ;
        // Cached before base.Start so Update can use it.
        animator = GetComponent<Animator>();
        base.Start();
    }

    protected override void Update()
    {
        base.Update();

        // Compares against the last frame's position; Unity's Vector3 inequality treats
        // near-identical positions as equal, so tiny drift reads as standing. On the first frame
        // prevPosition is the zero vector.
        bool isWalking = prevPosition != gameObject.transform.position;
        animator.SetBool("IsWalking", isWalking);
        prevPosition = gameObject.transform.position;
    }

}
