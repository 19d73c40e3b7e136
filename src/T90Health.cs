using UnityEngine;

/// <summary>
/// Health for the T-90. Damage and death work the same way as for the other tanks.
/// </summary>
public class T90Health : UnitHealth, IBaseHealth, IBaseHealthDeath
{
	private const float TIME_VISIBLE_AFTER_DEATH = 0f;	//время видимости после смерти
	public GameObject explosion;	//взрыв при уничтожении

	override protected void Start()
	{
		base.Start();
		// This replaces the base visible-after-death time with 0.
		timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
	}

	public void UpdatePositionHealthSlider()	//обновление позиции слайдера
	{
		// The bar is shown only while the unit is damaged and still alive.
		if(currentHealth == maxHealth || currentHealth <= 0)
		{
			healthBar.enabled = false;
			healthSlider.enabled = false;
		}
		else
		{
			healthBar.enabled = true;
			healthSlider.enabled = true;
		}

		Vector3 pos = gameObject.transform.position; //слайдер здоровья находится над юнитом - позиция из дил
		// The bar sits 6 world units above the unit and is projected into screen space.
		pos.y += 6;
		healthSlider.transform.position = Camera.main.WorldToScreenPoint(pos);
	}
    /// <summary>
    /// A negative dmg damages and a positive one heals. The armor percent takes its share off
    /// first. With tmpArmor 0.4, -1000 becomes -600.
    /// </summary>
    public void SetDamage(int dmg)	//здоровье наносится и устанавливается слайдер с хп
    {
        isDamaged = true;

        float tmpArmor = (armor / BASIC_ARMOR);
        int tmpDmg = dmg - (int)(dmg * tmpArmor);

        // Healing is capped at maxHealth.
        if (currentHealth + tmpDmg > maxHealth)
        {
            currentHealth = maxHealth;
        }
        else
        {
            currentHealth += tmpDmg;
        }

        // Health is clamped at 0.
        if (currentHealth < 0)
        {
            currentHealth = 0;
        }

        if (healthSlider != null)
        {
            healthSlider.value = currentHealth;           
        }

        // isDead makes sure Death runs only once.
        if (currentHealth <= 0 && !isDead)
        {
            Death();
        }
    }

	public void UnitDeathAnimation ()	//анимация смерти юнита
	{
		var stats = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();	//добавляем статистику
		// Counts one more lost own tank.
		stats.myTanks ++;

		var expl = (GameObject)Instantiate(explosion, transform.position, transform.rotation);	//инстанцируем взрыв
		Explosion explClass = expl.GetComponent<Explosion>();
		explClass.selectedTypeExplosion = GameRTD.TypeExplosion.Insanity;
		explClass.SetExplosion(0, 0);
		Destroy(expl, timeVisibleAfterDeath);	//уничтожаем после таймера

		UnitDeathAudioPlay();	//аудио взрыва

	}

}
