using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParametersTOS1A : UnitParameters, IUnitParameters {
    private void Awake()
	{
        UnitName = "ТОС-1А";
        Cost = 4000;
        UnitType = GameRTD.UnitType.Defender;
        UnitClass = GameRTD.UnitClass.HeavyUnit;
        HealthMax = 750;
        Armor = 45d;
        TimeBetwinBullets = 0.4f;
		BulletPerGunFireMax = 24;
		BulletPerGunFireMin = 24;
		BulletInBoxMax = 24;
		ReloadBoxTimerDefaulth = 90f;
		AimingTimeDefaulth = 0.1f;

        // This runs inside Awake, after the base values are set, so the tank research lines scale
        // them.
        InitializeUnitParameters();
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
		ReserchDictionary reserch = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();
        // A modifier of 0.2 turns the 90 s reload into 72 s. HealthMax is truncated, so 750 × 1.1
        // = 825.
        TimeBetwinBullets = TimeBetwinBullets * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.tankSpdShoot));
		ReloadBoxTimerDefaulth = ReloadBoxTimerDefaulth * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.tankSpdShoot));
        Armor = Armor * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.tankArmor));
        HealthMax = (int)(HealthMax * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.tankHP)));
	}
}
