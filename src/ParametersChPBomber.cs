using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParametersChPBomber : UnitParameters, IUnitParameters {
    private void Awake()
	{
        // Не описаны в наследуемом классе
		TimeBetwinBullets = 0f;
		BulletPerGunFireMax = 1;
		BulletPerGunFireMin = 1;
		BulletInBoxMax = 1;
		// The single charge (BulletInBoxMax 1) means every shot is followed by this 20 s reload.
		ReloadBoxTimerDefaulth = 20f;
		AimingTimeDefaulth = 1.5f;
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
		ReserchDictionary reserch = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();
		// Soldier fire-rate research scales both timers. A modifier of 0.25 turns 20 s into 15 s.
		// This method is not called from Awake here.
		TimeBetwinBullets = TimeBetwinBullets * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot)); 
		ReloadBoxTimerDefaulth = ReloadBoxTimerDefaulth * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot));
	}
}
