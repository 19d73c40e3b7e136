using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParamVPK7829rocket : UnitParameters, IUnitParameters {
    private void Awake()
	{
	    UnitType = GameRTD.UnitType.Defender;
        UnitClass = GameRTD.UnitClass.MediumUnit;
		TimeBetwinBullets = 2.3f;
		BulletPerGunFireMax = 1;
		BulletPerGunFireMin = 1;
		BulletInBoxMax = 4;
		ReloadBoxTimerDefaulth = 60f;
		AimingTimeDefaulth = 0.3f;
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
		ReserchDictionary reserch = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();
		// The attack interval is shortened by the car fire-rate research. A modifier of 0.2 turns
		// 2.3 s into 1.84 s. This method is not called from Awake here.
		TimeBetwinBullets = TimeBetwinBullets * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.carSpdShoot)); 
	}
}
