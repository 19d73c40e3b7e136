using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParamMi24RocketLauncher : UnitParameters, IUnitParameters {
    private void Awake()
	{
        // These are fixed values for the helicopter's rocket launcher.
        UnitType = GameRTD.UnitType.Defender;
        UnitClass = GameRTD.UnitClass.FlightUnit;
		TimeBetwinBullets = 0.3f;
		BulletPerGunFireMax = 19;
		BulletPerGunFireMin = 8;
		BulletInBoxMax = 64;
		ReloadBoxTimerDefaulth = 30f;
		// InitializeUnitParameters is empty here and is not called from Awake, so no research
		// applies.
		AimingTimeDefaulth = 0.5f;
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
	}
}
