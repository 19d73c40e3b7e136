using UnityEngine;
using UnityEngine.UI;

public class UnitHealth : MonoBehaviour {

	#region --- Перечень переменных ---

	// Фиксированные переменные.

	// Безазмерная (для меня) точка отсчета брони унита
	protected const int BASIC_ARMOR = 100;

	// Аниматор объекта, необходимо для всяких вещей типа взрывов или анимации смерти.
	protected Animator animator;

	// Канвас полоски здоровья.
	public Canvas healthBar;

	// Слайдер полоски здоровья.
	public Slider healthSlider;

	// Переменная базы юнита от класса BaseUnit
	protected BaseAI unitAI;

	// Переменная базы движения юнита от класса UnitMove
	protected UnitMove unitMove;


	// Перменные.

	// Макимальное значение хелса юнита.
	protected int maxHealth = 100;

	// Текущее значение хелса юнита.
	public int currentHealth = 100;

	// Переменная бронирования юнита.
	protected float armor;

	// Жив ли + индикация здоровья юнита.
	public bool isDead;

	// Получил ли урон.
	protected bool isDamaged;

	// Время отображения жизни юнита после смерти.
	public float timeVisibleAfterDeath;

	// Аудиосорс юнита
	protected AudioSource unitAudioSource;

	// Звук смерти юнита.
	public AudioClip deadAudioClip;

	// Звук жизни юнита.
	public AudioClip liveAudioClip;

	// Ссылка на праметры юнита.
	public UnitParameters param;

	#region --- Интерфейсы ---

	private IUnitParametersHealth iUPH;
	private IGameStatistic iGameStat;

	#endregion

	#endregion

	#region --- Методы инициализации и обновления объекта каждый кадр ---

	/// <summary>
	/// The looped live sound is assigned here but not started. A liveAudioClip needs an AudioSource
	/// on the object, or setting the clip throws.
	/// </summary>
	protected virtual void Start()
	{

		unitAudioSource = GetComponent<AudioSource>();
		if (liveAudioClip != null)
		{
			unitAudioSource.clip = liveAudioClip;
			unitAudioSource.loop = true;
		}

		iUPH = param;
		if (iUPH is IUnitParametersHealth)
		{
			maxHealth = iUPH.HealthMax;
			armor = (int)iUPH.Armor;
		}

		// A unit whose maxHealth is zero or negative still starts alive with 1 health.
		currentHealth = maxHealth <= 0 ? 1 : maxHealth; // защита от <= 0

		unitAI = GetComponent<BaseAI>();
		unitMove = GetComponent<UnitMove>();

		// Установка значения максимального хп в слайдер.
		if (healthSlider != null && healthBar != null)
		{
			healthSlider.maxValue = maxHealth;
			healthSlider.value = currentHealth;
		}


		iGameStat = unitAI as IGameStatistic;
		if (iGameStat is IGameStatistic)
		{
			iGameStat.AddToScene();
		}
	} // void Start()

	protected virtual void Update()
	{
		// isDamaged is reset every frame, so it is true only in the frame a hit arrives, provided
		// this Update runs after SetDamage.
		isDamaged = false;

		// Обновляем позицию канваса + значения бара.
		if (healthBar != null)
		{
			IBaseHealth iBH = this as IBaseHealth;

			if (iBH is IBaseHealth)
			{
				iBH.UpdatePositionHealthSlider();
			}
		}
		else
		{
			// A unit with no health canvas is marked dead in its first Update without going
			// through Death.
			isDead = true;
		}
	}

	// Дефолтная смернь юнита, с отключением основных компонентов.
	public virtual void Death()
    {
		// isDead is set first so that repeated SetDamage calls and the target scans ignore this
		// unit straight away.
		isDead = true;

		ColliderIsTriger();

		if (GetComponent<NavMeshAgent>() != null)
		{
			GetComponent<NavMeshAgent>().enabled = false;
		}
		if (GetComponent<Rigidbody>() != null)
		{
			GetComponent<Rigidbody>().isKinematic = true;
		}

		IBaseHealthDeath iBHD = this as IBaseHealthDeath;

		if (iBHD is IBaseHealthDeath)
		{
			iBHD.UnitDeathAnimation();
		}

		AddMoneyPlayer();

		if (unitAI != null)
		{
			unitAI.enabled = false;
		}
		if (unitMove != null)
		{
			unitMove.enabled = false;
		}

		// With timeVisibleAfterDeath at zero, the object is destroyed at the end of the frame.
		// OnDestroy then removes it from the scene statistics.
		Object.Destroy(gameObject, timeVisibleAfterDeath);

		IDefenderFundamentObject iDFO = GetComponent<BaseAI>() as IDefenderFundamentObject;

		if(iDFO is IDefenderFundamentObject)
        {
			iDFO.InstantiateFundamentObject();
        }
	}
	// Отключения коллайдеров 
	private void ColliderIsTriger()
    {
		IUnitHealthCollider iUHC = this as IUnitHealthCollider;

		if (iUHC is IUnitHealthCollider)
		{
			iUHC.UnitColliderIsTriger();
		}
	}
	// Убираем конкретный юнита в миссии из списка.
	private void OnDestroy()
	{
		if (iGameStat is IGameStatistic)
		{
			iGameStat.RemoveToScene();
		}
	}
	#endregion

	#region --- Методы отвечающие за начисление денег, за проигрыш эффектов ---

	// Метод начисления денег за убийства юнита
	// при живость игрока, только для AttackerClass.
	protected virtual void AddMoneyPlayer()
    {
		// Only destroyed attackers pay out, and the reward is the unit's Cost.
		if (unitAI is AttackerAI)
		{
			IUnitParametersAI iUPAI = param as IUnitParametersAI;

			if (iUPAI is IUnitParametersAI)
			{
				GameRTD.PlayerMoney += iUPAI.Cost;
			}
		}
	}

	// Метод проигрывания звука смерти юнита.
	protected void UnitDeathAudioPlay()
	{
		if (unitAudioSource != null)
		{
			unitAudioSource.loop = false;
			unitAudioSource.Stop();
			unitAudioSource.clip = deadAudioClip;
			unitAudioSource.Play();
		}
	}

	#endregion
}
