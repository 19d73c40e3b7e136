/*
 * Drives a NavMeshAgent. Awake caches the agent so that Start can push speed, acceleration and
 * turn rate into it, which lets subclasses set those fields before calling base Start. Each frame,
 * Update calls Climb and then MoveToNextNavPoint when the subclass implements the matching
 * interface.
 */
using UnityEngine;

public class UnitMove : MonoBehaviour 
{

	#region --- Переменные управлением движения ---

	protected const string HQ_GAME_OBJECT_NAME = "PointBase";
	protected const float DISTANCE_DESTROY_TO_HQ = 1f;

	// Переменные урона по базе игрока.
	public int defaultDamageToHQ;

	// Цель к, которой движется юнит.
	public Transform moveTarget;
	// Агент навигации.
	public NavMeshAgent navAgent;

	protected GameObject mainTagretMove;

	// Параметры движения агента навигации.
	public float speed = 4f;
	public float acceleration = 1f;
	public float angularSpeed = 45f;
	
	#endregion
	#region --- Интерфейсы ---

	private IUnitMove iUM;
	private IHelicopterMove iHM;
	#endregion
	#region --- Инициализация/Обновление ---

	void Awake () 
	{
		navAgent = GetComponent<NavMeshAgent>();
	}

	protected virtual void Start () 
	{
		iUM = this as IUnitMove;
		iHM = this as IHelicopterMove;

		// moveTarget is filled only when the subclass implements IUnitMove.
		if(iUM is IUnitMove)
        {
			moveTarget = iUM.MainTargetMove;
		}

		navAgent.speed = speed;
		navAgent.acceleration = acceleration;
		navAgent.angularSpeed = angularSpeed;
	}
	
	protected virtual void Update () 
	{
		if (iHM is IHelicopterMove)
        {
			iHM.Climb();
        }

		if(iUM is IUnitMove)
        {
			iUM.MoveToNextNavPoint();
        }

	}

	#endregion
}
