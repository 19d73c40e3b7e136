/*
 * Sets the armored carrier's base stats in Awake and then scales them by car research from the
 * ReserchDictionary. High research in all three car branches swaps its visible model.
 */
using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParametersBTR : UnitParameters, IUnitParameters
{
	/// <summary>
	/// Two alternative models; the research check below leaves exactly one active.
	/// </summary>
	[SerializeField]
	public GameObject btr70;
	[SerializeField]
	public GameObject vpk7829;

    private void Awake()
	{
        UnitName = "Бронетранспортер БТР-70";
        Cost = 500;
        UnitType = GameRTD.UnitType.Defender;
        UnitClass = GameRTD.UnitClass.MediumUnit;
        HealthMax = 2500;
        Armor = 25d;
		TimeBetwinBullets = 0.1f;
		BulletPerGunFireMax = 8;
		BulletPerGunFireMin = 3;
		BulletInBoxMax = 300;
		ReloadBoxTimerDefaulth = 15f;
		AimingTimeDefaulth = 0.3f;

        // Runs after the defaults so the research factors scale them.
        InitializeUnitParameters();
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
		ReserchDictionary reserch = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();
        // A modifier of 0.2 makes the interval 0.1 × 0.8 = 0.08.
        TimeBetwinBullets = TimeBetwinBullets * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.carSpdShoot)); 
		ReloadBoxTimerDefaulth = ReloadBoxTimerDefaulth * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.carSpdShoot));
        Armor = Armor * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.carArmor));
        // The cast truncates: 2500 × 1.15 gives 2875, while 2500 × 1.0001 = 2500.25 becomes 2500.
        HealthMax = (int)(HealthMax * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.carHP)));

		// Only when all three car research values are at least 15 is vpk7829 shown instead of
		// btr70.
		if(reserch.GetReserchValue(GameRTD.ReserchType.carArmor) >= 15f
		   && reserch.GetReserchValue(GameRTD.ReserchType.carHP) >= 15f
		   && reserch.GetReserchValue(GameRTD.ReserchType.carSpdShoot) >= 15f)
		{
			btr70.SetActive(false);
			vpk7829.SetActive(true);
		}
		else
		{
			btr70.SetActive(true);
			vpk7829.SetActive(false);
		}
	}
}
