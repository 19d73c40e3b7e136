/*
 * Sets the T-90 tank's stats in Awake, then scales them by the tank research modifiers read from
 * the ReserchDictionary on the UIReserch-tagged object.
 */
using UnityEngine;

public class ParametersTankT90 : UnitParameters, IUnitParameters
{
	public GameObject meshki;

	private void Awake()//инициализация
	{
		UnitName = "Танк T-90";
		Cost = 1000;
		UnitType = GameRTD.UnitType.Defender;
		UnitClass = GameRTD.UnitClass.HeavyUnit;
		
		HealthMax = 5000;
        Armor = 40;

		TimeBetwinBullets = 6f;
		BulletPerGunFireMax = 1;
		BulletPerGunFireMin = 1;	
		BulletInBoxMax = 42;
		ReloadBoxTimerDefaulth = 30f;
		AimingTimeDefaulth = 0.8f;

		InitializeUnitParameters();
	}

	public void InitializeUnitParameters()
	{
		var reserchDictionary = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();

		// Subtracting the modifier speeds up fire: 0.1 turns 6 s between shots into 5.4 s.
		TimeBetwinBullets *= (1-reserchDictionary.GetReserchModifier(GameRTD.ReserchType.tankSpdShoot));
		ReloadBoxTimerDefaulth *= (1-reserchDictionary.GetReserchModifier(GameRTD.ReserchType.tankSpdShoot));
        Armor *= (1 + reserchDictionary.GetReserchModifier(GameRTD.ReserchType.tankArmor));
        // Health grows and is truncated to int; a modifier of 0.2 gives 6000.
        HealthMax = (int)(HealthMax * (1 + reserchDictionary.GetReserchModifier(GameRTD.ReserchType.tankHP)));
    }
}
