/*
 * Steers a defender's NavMeshAgent toward moveTarget, which MainTargetMove reads and writes; the
 * wave manager is found before the base setup runs.
 */
using UnityEngine;

public class DefenderMove : UnitMove, IUnitMove {
    protected ManagerWaves _mw;

	/*
	 * Переопределены
	 */
	protected override void Start()
	{
		_mw = GameObject.FindGameObjectWithTag("Spawner").GetComponent<ManagerWaves>();
		base.Start();
	}

	/*
	 * Перемещение Defender
	 * вызывать в Update()
	 */
	public void MoveToNextNavPoint()
	{
		// With no target, SetDestination is skipped and the agent keeps its previous destination.
		if(moveTarget != null)
		{
			navAgent.SetDestination(moveTarget.position);
		}
		else
		{
			Debug.Log("moveTarget для Defender = null");
		}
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
}
