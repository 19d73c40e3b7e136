using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParamSoldierInTrenches : UnitParameters, IUnitParameters {
    private void Awake()
	{
        UnitName = "Солдат";
        Cost = 150;
		UnitType = GameRTD.UnitType.Defender;
        UnitClass = GameRTD.UnitClass.LightUnit;
        HealthMax = 3000;
        Armor = 45d;
		TimeBetwinBullets = 0.1f;
		BulletPerGunFireMax = 4;
		BulletPerGunFireMin = 1;
		BulletInBoxMax = 30;
		ReloadBoxTimerDefaulth = 5f;
		AimingTimeDefaulth = 0.3f;

        // This runs inside Awake, after the base values are set, so the soldier research lines
        // scale them.
        InitializeUnitParameters();
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
		ReserchDictionary reserch = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();
		// A modifier of 0.2 turns 5 s into 4 s. HealthMax is truncated, so 3000 × 1.15 = 3450.
		TimeBetwinBullets = TimeBetwinBullets * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot)); 
		ReloadBoxTimerDefaulth = ReloadBoxTimerDefaulth * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot));
        Armor = Armor * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.soldierArmor));
        HealthMax = (int)(HealthMax * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.soldierHp)));
	}
}
