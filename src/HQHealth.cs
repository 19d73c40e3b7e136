/*
 * Keeps the base's health. Health regenerates in steps on a timer, and attackers that touch the
 * trigger deal damage. When health reaches zero, the game is marked lost. SetDamage scales hits by
 * armor and clamps health to the range 0 to max. Death runs once, because it sets isDead, which
 * the check in SetDamage tests.
 */
using UnityEngine;

public class HQHealth : UnitHealth, IBaseHealth, IHQHealth
{
    private const string ENEMY_TAG = "Attacker";            // тег для проверки врагов
    private const float TIME_VISIBLE_AFTER_DEATH = 5f;      // время видимости объекта after death
    
    //параметры восстановления здоровья
    public float cooldownHealing = 5f;
    /// <summary>
    /// Counts down each frame and is not reset while health is full, so the first heal after a hit
    /// comes without waiting.
    /// </summary>
    public float timerHealing = 5f;
    public int healingValue = 100;

    override protected void Start()
    {
        base.Start();
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }

    override protected void Update()
    {
        base.Update();
        if (timerHealing <= 0)
        {
            if (currentHealth < maxHealth)
            {
                // Adds the smaller of the missing health and HealingValue; with max 10000, current
                // 9950 and value 100, it adds 50.
                currentHealth += maxHealth - currentHealth < HealingValue ? maxHealth - currentHealth : HealingValue;
                timerHealing = CooldownHealing;
            }
        }
        else
        {
            timerHealing -= Time.deltaTime;
        }
    }

    void OnTriggerEnter(Collider other) //при пересечении коллайдера выполняем
    {
        // The tag test runs first, so GetComponent<BaseAI> is only read for objects tagged
        // Attacker.
        if(other.gameObject.tag == ENEMY_TAG && other.gameObject.GetComponent<BaseAI>().unitType == GameRTD.UnitType.Attacker)
        {

            int dmg = other.gameObject.GetComponent<UnitMove>().defaultDamageToHQ;
            // Negated because SetDamage treats negative values as damage and positive values as
            // healing.
            SetDamage(-dmg);

            // Helicopters stay in the scene after dealing their damage; every other attacker is
            // removed on contact.
            if (other.gameObject.GetComponent<UnitHealth>() is ApacheHealth || other.gameObject.GetComponent<UnitHealth>() is Mi24Health)
            {/*вертолеты не удаляем*/}
            else
            {
                Destroy(other.gameObject); //Удаляется юнит, столкнувшийся с кампом
            }
        }
    }

    public override void Death() //смерть с последующей остановкой
    {
        isDead = true;

        var stats = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
        // Flags the match as lost in the shared statistics object named GameRTD.
        stats.isLose = true;

        GetComponent<Rigidbody>().isKinematic = true; //включаем кинематику
        Destroy(gameObject, timeVisibleAfterDeath);
    }

    public int GetMaxHQHealth()
    {
        return maxHealth;
    }

    //Interfaces - может относиться не только к текущему классу, но и мб к любым другим
    public void UpdatePositionHealthSlider() { }

    public void SetDamage(int dmg)
    {
        isDamaged = true;

        float tmpArmor = (armor / BASIC_ARMOR);
        // Armor removes its share of the hit: if armor/BASIC_ARMOR is 0.4, dmg -100 becomes -100 -
        // (-40) = -60.
        int tmpDmg = dmg - (int)(dmg * tmpArmor);

        // A positive result that would pass max health is capped at max.
        if (currentHealth + tmpDmg > maxHealth)
        {
            currentHealth = maxHealth;
        }
        else
        {
            currentHealth += tmpDmg;
        }

        if (currentHealth < 0)
        {
            currentHealth = 0;
        }

        if (healthSlider != null)
        {
            healthSlider.value = currentHealth;           
        }


        if (currentHealth <= 0 && !isDead)
        {
            Death();
        }
    }

    public float CooldownHealing    //Interfaces - разные классы имеют доступ + определяем методы
   	{
		get{return cooldownHealing; }
        set{cooldownHealing = value;}
	}
    public int HealingValue
   	{
		get{return healingValue; }
        set{healingValue = value;}
	}
}
