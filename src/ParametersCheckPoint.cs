/*
 * Sets the checkpoint's base stats in Awake and scales them by soldier research. Research
 * thresholds then turn on extra crew models, raise the cost and swap its barrier models.
 */
using UnityEngine;

/*
 * Класс хранения параметров юнита
 * default - параметры по умолчанию
 * change - параметры которые можно изменить улучшениями\навыками сверх положенных по умолчанию
 */
public class ParametersCheckPoint : UnitParameters, IUnitParameters
{
	/// <summary>
	/// Model parts that the research checks below switch on or off.
	/// </summary>
	[SerializeField]
	public GameObject gunner;
	[SerializeField]
	public GameObject machineGunner;
	[SerializeField]
	public GameObject sniper;
	[SerializeField]
	public GameObject bomber;
	[SerializeField]
	public GameObject meshki;
	[SerializeField]
	public GameObject bloki;
	
	public UnitParameters paramMachinGunner;
	public UnitParameters paramSniper;
	public UnitParameters paramBomber;
	
	private void Awake()
	{
        UnitName = "Блок-пост";
        Cost = 150;
		UnitType = GameRTD.UnitType.Defender;
        UnitClass = GameRTD.UnitClass.MediumUnit;
        HealthMax = 3000;
        Armor = 45d;
		TimeBetwinBullets = 0.1f;
		BulletPerGunFireMax = 4;
		BulletPerGunFireMin = 1;
		BulletInBoxMax = 30;
		ReloadBoxTimerDefaulth = 5f;
		AimingTimeDefaulth = 0.3f;

        // Research is applied after the defaults, so Cost 150 can still be raised by the tier
        // checks.
        InitializeUnitParameters();
	}

	/*
	 * Инициализация параметров юнита 
	 * влияющие исследования и улучшения
	 * вызывать в Awake()
	 */
	public void InitializeUnitParameters() {
		ReserchDictionary reserch = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();
		TimeBetwinBullets = TimeBetwinBullets * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot)); 
		ReloadBoxTimerDefaulth = ReloadBoxTimerDefaulth * (1f - reserch.GetReserchModifier(GameRTD.ReserchType.soldierSpdShoot));
        Armor = Armor * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.soldierArmor));
        HealthMax = (int)(HealthMax * (1f + reserch.GetReserchModifier(GameRTD.ReserchType.soldierHp)));

		// At 10 or more in all three soldier branches the sniper appears and the cost becomes 600.
		if(reserch.GetReserchValue(GameRTD.ReserchType.soldierArmor) >= 10f
		   && reserch.GetReserchValue(GameRTD.ReserchType.soldierHp) >= 10f
		   && reserch.GetReserchValue(GameRTD.ReserchType.soldierSpdShoot) >= 10f)
		{
			sniper.SetActive(true);
            Cost = 600;
		}
		
		// 15 in all three also passes the check above, so both run and Cost ends at 1200 with
		// sniper and bomber active.
		if(reserch.GetReserchValue(GameRTD.ReserchType.soldierArmor) >= 15f
		   && reserch.GetReserchValue(GameRTD.ReserchType.soldierHp) >= 15f
		   && reserch.GetReserchValue(GameRTD.ReserchType.soldierSpdShoot) >= 15f)
		{
			bomber.SetActive(true);
            Cost = 1200;
        }
		
		// This swap needs only soldier armor at 10 or more, whatever the other two branches hold.
		if(reserch.GetReserchValue(GameRTD.ReserchType.soldierArmor) >= 10f)
		{
			meshki.SetActive(false);
			bloki.SetActive(true);
		}
	}
}
