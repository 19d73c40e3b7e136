using UnityEngine;

/*
 * Класс хранения параметров юнита Боевой вертолет Ми-24
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParamMi24 : UnitParameters, IUnitParameters {
    /// <summary>
    /// These are fixed base stats for the helicopter.
    /// </summary>
    private void Awake()
	{
        UnitName = "Вертолет МИ-24";
        Cost = 3000;
		UnitType = GameRTD.UnitType.Defender;
        UnitClass = GameRTD.UnitClass.FlightUnit;
        HealthMax = 6000;
        Armor = 50d;
		TimeBetwinBullets = 0.09f;
		BulletPerGunFireMax = 15;
		BulletPerGunFireMin = 5;
		BulletInBoxMax = 2500;
		ReloadBoxTimerDefaulth = 30f;
		AimingTimeDefaulth = 0.5f;

        // InitializeUnitParameters is empty, so research never changes the helicopter's stats.
        InitializeUnitParameters();
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
	}
}
