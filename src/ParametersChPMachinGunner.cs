using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParametersChPMachinGunner : UnitParameters, IUnitParameters {
    private void Awake()
	{
        // Не описаны в наследуемом классе
		TimeBetwinBullets = 0.1f;
		BulletPerGunFireMax = 6;
		BulletPerGunFireMin = 2;
		BulletInBoxMax = 90;
		ReloadBoxTimerDefaulth = 7f;
        AimingTimeDefaulth = 0.4f;
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
		ReserchDictionary reserch = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();
		// Soldier fire-rate research shortens both timers. A modifier of 0.2 turns the 7 s reload
		// into 5.6 s. This method is not called from Awake here.
		TimeBetwinBullets = TimeBetwinBullets * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot)); 
		ReloadBoxTimerDefaulth = ReloadBoxTimerDefaulth * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot));
	}
}
