/*
 * Base movement for attackers. It steers toward moveTarget, which starts as the HQ object. On
 * arrival it removes the unit and costs the HQ defaultDamageToHQ.
 */
using static GameRTD;
using UnityEngine;

/// <summary>
/// Класс отвечает за перемещение юнита - атакующего.
/// </summary>
public class AttackerMove : UnitMove, IUnitMove
{
    protected override void Start()
    {
        // Looked up by object name, so the scene needs an object with that exact name.
        mainTagretMove = GameObject.Find(HQ_GAME_OBJECT_NAME);
        MainTargetMove = mainTagretMove.transform;
        base.Start();
    }

    public Transform MainTargetMove
    {
        get
        {
            return moveTarget;
        }
        set
        {
            moveTarget = value;
        }
    }

    public void MoveToNextNavPoint()
    {
        if (moveTarget != null)
        {
            float dist = Vector3.Distance(transform.position, moveTarget.position);
            // The check applies to whatever moveTarget currently is, not only the HQ.
            if (dist > DISTANCE_DESTROY_TO_HQ)
            {
                navAgent.SetDestination(moveTarget.position);
            }
            else
            {
                // Destroy takes effect after the current update, so the damage code below still
                // runs.
                Destroy(gameObject);

                if (mainTagretMove != null)
                {
                    // The as cast gives null when UnitHealth is missing, and the is check then
                    // skips the damage.
                    IBaseHealth mainTarget = mainTagretMove.GetComponent<UnitHealth>() as IBaseHealth;
                    if (mainTarget is IBaseHealth)
                    {
                        // Negated because SetDamage lowers health for negative amounts and raises
                        // it for positive ones. For example, 600 becomes -600.
                        mainTarget.SetDamage(-defaultDamageToHQ);
                    }
                }
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

}
