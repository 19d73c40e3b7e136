using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParametersDOT : UnitParameters, IUnitParameters {
    private void Awake()
	{
        UnitName = "Бронеколпак";
        Cost = 800;
        UnitType = GameRTD.UnitType.Defender;
        UnitClass = GameRTD.UnitClass.UltraHeavyUnit;
        HealthMax = 4500;
        Armor = 50d;
		TimeBetwinBullets = 0.1f;
		BulletPerGunFireMax = 6;
		BulletPerGunFireMin = 2;
		BulletInBoxMax = 45;
		ReloadBoxTimerDefaulth = 3f;
        AimingTimeDefaulth = 0.35f;

        // This runs inside Awake, after the base values are set.
        InitializeUnitParameters();
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
		ReserchDictionary reserch = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();
        // The bunker uses the soldier research lines, not the car ones. A modifier of 0.2 turns
        // the 3 s reload into 2.4 s.
        TimeBetwinBullets = TimeBetwinBullets * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot)); 
		ReloadBoxTimerDefaulth = ReloadBoxTimerDefaulth * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot));
        Armor = Armor * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.soldierArmor));
        // HealthMax is truncated to an int, so 4500 × 1.1 = 4950.
        HealthMax = (int)(HealthMax * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.soldierHp)));
	}
}
