using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParametersChPSniper : UnitParameters, IUnitParameters {
    private void Awake()
	{
        // Не описаны в наследуемом классе
		TimeBetwinBullets = 0.1f;
		BulletPerGunFireMax = 1;
		BulletPerGunFireMin = 1;
		BulletInBoxMax = 10;
		ReloadBoxTimerDefaulth = 3f;
		AimingTimeDefaulth = 0.8f;
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
		ReserchDictionary reserch = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();
		// Soldier fire-rate research shortens both timers. A modifier of 0.2 turns 3 s into 2.4 s.
		// This method is not called from Awake here.
		TimeBetwinBullets = TimeBetwinBullets * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot)); 
		ReloadBoxTimerDefaulth = ReloadBoxTimerDefaulth * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot));
	}
}
