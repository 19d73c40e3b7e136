/*
 * Defender-side AI on top of BaseAI. It marks the unit as a Defender and shows its attack radius
 * through a projector while selected. It also builds its foundation object and keeps the unit in
 * StatisticsTD's defender list, taking the attackers list as its enemies.
 */
using UnityEngine;
using System.Collections.Generic;

public class DefenderAI : BaseAI, IGameStatistic, IDefenderFundamentObject, IProjectorRadiusDamage
{
	/***************************************
	 * interfaces methods
	 **************************************/
	// IDefenderFundamentObject
	public GameObject fundamentObject;
	//IProjectorRadiusDamage
	public Projector projector;

    // Stets default parameters to base AI
    public override void Start()
    {
        base.Start();
        unitType = GameRTD.UnitType.Defender;
    }

	/***************************************
	 * interfaces methods
	 **************************************/
	//IProjectorRadiusDamage
	public void ShowProjectorRadiusDamage()
	{
		// This unbraced if covers the whole if/else below, so with no projector nothing is
		// changed.
		if(projector != null)
        if((SelectionManager.IsSelected(gameObject)))
        {
            projector.enabled = true;
            // The projected circle's size tracks maxAttackDistance.
            projector.orthographicSize = maxAttackDistance;
        }
        else
        {
            projector.enabled = false;
        }
	}
	
	//IDefenderFundamentObject
	public void InstantiateFundamentObject()
	{
		if(fundamentObject != null)
		{
			Builder.BuildDefenderObject(gameObject.transform, fundamentObject, 0);
		}
		else
		{
			Debug.LogError("Не установлен fundamentObject!");
		}
	}

	//IGameStatistic
	public void AddToScene()
	{
		statTD.listDefenders.Add(gameObject); 
	}
	
	public void RemoveToScene()
	{
		statTD.listDefenders.Remove(gameObject);
	}
	
	public List<GameObject> EnemyList()
	{
		// The attackers list itself is returned, not a copy.
		return statTD.listAttackers;
	}
}
