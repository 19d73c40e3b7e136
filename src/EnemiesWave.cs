/*
 * Runs one enemy wave as a three-state machine. Awake scales every unit count by the skill
 * multiplier and maps each state to its handler. Once ActivateWave is called, Update runs the
 * current state's handler each frame. The wait state counts down the start cooldown, then adds a
 * spawner component for each unit type with a positive count and gives it that type's count and
 * time window. The active state drives the spawners until their remaining counts sum to zero. The
 * end state stops dispatch and raises the flag that GetEndWave reports.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemiesWave : MonoBehaviour
{
	public enum StateWave
	{
		wait,
		active,
		end
	}

	private delegate void DelegateWave();

	private bool _activateWave = false;
	private bool _endWave = false;

	public int idWave;
	public int soldierCount;
	public float soldierStartTime;
	public float soldierEndTime;
	public int hammerCount;
	public float hammerStartTime;
	public float hammerEndTime;
	public int jeepMGCount;
	public float jeepMGStartTime;
	public float jeepMGEndTime;
	public int jeepNURSCount;
	public float jeepNURSStartTime;
	public float jeepNURSEndTime;
	public int lav25Count;
	public float lav25StartTime;
	public float lav25EndTime;
	public int m2BradleyCount;
	public float m2BradleyStartTime;
	public float m2BradleyEndTime;
	public int t72Count;
	public float t72StartTime;
	public float t72EndTime;
	public int abramsCount;
	public float abramsStartTime;
	public float abramsEndTime;
	public int leopardCount;
	public float leopardStartTime;
	public float leopardEndTime;
	public int apacheCount;
	public float apacheStartTime;
	public float apacheEndTime;
	/// <summary>
	/// WaitWave counts this down in place, so during the wait state it holds the time still left
	/// before spawning.
	/// </summary>
	public float cooldownStart = 5.0f;
	
	private StateWave _stateWave;
	
	private List<SpawnerUnit> _enemiesList;
	
	public Transform _spawnPoint;

	private Dictionary<StateWave, DelegateWave> _workWave;

	void Awake ()
	{
		// Counts are scaled here, before any spawner reads them, so the Inspector values act as
		// base counts for a multiplier of one.
		InitializeSkillLevel();

		_activateWave = false;
		_endWave = false;
		_stateWave = StateWave.wait;

		_workWave = new Dictionary<StateWave, DelegateWave>()
		{
			{StateWave.wait, WaitWave},
			{StateWave.active, ActiveWave},
			{StateWave.end, EndWave}
		};
	}

	void Update ()
	{
		if (_activateWave == true)
		{
			// No handler runs until ActivateWave sets the flag, and none runs again after EndWave
			// clears it.
			_workWave[_stateWave]();
		}
	}

	private void InitializeSkillLevel()
	{
		soldierCount = RoundingModifiedCountUnit(soldierCount);
		hammerCount = RoundingModifiedCountUnit(hammerCount);
		jeepMGCount = RoundingModifiedCountUnit(jeepMGCount);
		jeepNURSCount = RoundingModifiedCountUnit(jeepNURSCount);
		lav25Count = RoundingModifiedCountUnit(lav25Count);
		m2BradleyCount = RoundingModifiedCountUnit(m2BradleyCount);
		t72Count = RoundingModifiedCountUnit(t72Count);
		abramsCount = RoundingModifiedCountUnit(abramsCount);
		leopardCount = RoundingModifiedCountUnit(leopardCount);
		apacheCount = RoundingModifiedCountUnit(apacheCount);
	}

	private int RoundingModifiedCountUnit(int count)
	{
		double modifiedCount = count * GameRTD.SkillLevelMultipler;
		int roundingCount = (int)modifiedCount;

		// Rounds half up. With a multiplier of 1.5, a count of 3 gives 4.5, which truncates to 4,
		// and the 0.5 remainder raises it to 5. A count of 2 gives exactly 3.
		if (modifiedCount - roundingCount >= 0.5)
			roundingCount += 1;

		return roundingCount;
	}
	
	/// <summary>
	/// Starts the wave and returns the cooldown still to run before spawners are created; on the
	/// first call that is the configured delay.
	/// </summary>
	public float ActivateWave()
	{
		_activateWave = true;
		return cooldownStart;
	}

	private void WaitWave()
	{
		if (cooldownStart > 0)
		{
			cooldownStart -= Time.deltaTime;
			return;
		}

		// Spawner components are added to this same GameObject, and only for unit types whose
		// scaled count is above zero.
		_enemiesList = new List<SpawnerUnit>();
		
		if (soldierCount > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerSoldier>());
		
		if (hammerCount > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerHammer>());
		
		if (jeepMGCount > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerJeepMG>());
		
		if (jeepNURSCount > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerJeepNURS>());
		
		if (lav25Count > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerLav25>());
		
		if (m2BradleyCount > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerM2Bradley>());
		
		if (t72Count > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerT72>());
		
		if (abramsCount > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerAbrams>());
		
		if (leopardCount > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerLeopard>());
		
		if (apacheCount > 0)
			_enemiesList.Add(gameObject.AddComponent<SpawnerApache>());

		// The is checks give each spawner the count and the start and end times of its own unit
		// type.
		foreach (SpawnerUnit su in _enemiesList)
		{
			if (su is SpawnerSoldier)
				su.InitializeUnit(_spawnPoint, soldierCount, soldierStartTime, soldierEndTime);
			
			if (su is SpawnerHammer)
				su.InitializeUnit(_spawnPoint, hammerCount, hammerStartTime, hammerEndTime);
			
			if (su is SpawnerJeepMG)
				su.InitializeUnit(_spawnPoint, jeepMGCount, jeepMGStartTime, jeepMGEndTime);
			
			if (su is SpawnerJeepNURS)
				su.InitializeUnit(_spawnPoint, jeepNURSCount, jeepNURSStartTime, jeepNURSEndTime);
			
			if (su is SpawnerLav25)
				su.InitializeUnit(_spawnPoint, lav25Count, lav25StartTime, lav25EndTime);
			
			if (su is SpawnerM2Bradley)
				su.InitializeUnit(_spawnPoint, m2BradleyCount, m2BradleyStartTime, m2BradleyEndTime);
			
			if (su is SpawnerT72)
				su.InitializeUnit(_spawnPoint, t72Count, t72StartTime, t72EndTime);
			
			if (su is SpawnerAbrams)
				su.InitializeUnit(_spawnPoint, abramsCount, abramsStartTime, abramsEndTime);
			
			if (su is SpawnerLeopard)
				su.InitializeUnit(_spawnPoint, leopardCount, leopardStartTime, leopardEndTime);
			
			if (su is SpawnerApache)
				su.InitializeUnit(_spawnPoint, apacheCount, apacheStartTime, apacheEndTime);
		}

		// This branch is reached only once, because the state leaves wait here.
		_stateWave = StateWave.active;
	}
	
	private void ActiveWave()
	{
		foreach (SpawnerUnit su in _enemiesList)
			su.ActivateSpawn();
		
		// ActivateSpawn is called on every spawner every frame. The wave ends when their reported
		// counts add up to zero or less, which happens on the first active frame if no spawner was
		// created.
		int count = 0;
		
		foreach (SpawnerUnit su in _enemiesList)
			count += su.count;
		
		if (count <= 0)
		{
			_stateWave = StateWave.end;
		}
	}
	
	private void EndWave()
	{
		_activateWave = false;
		_endWave = true;
	}

	public bool GetEndWave()
	{
		return _endWave;
	}
}
