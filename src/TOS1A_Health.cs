/*
 * Handles the TOS-1A's health. Hits are reduced by armor and health is clamped between zero and
 * max. The slider is refreshed on each hit, and Death is called once when health runs out. The bar
 * appears only while the unit is damaged and alive, and it follows the unit on screen. Death
 * counts a lost tank in the statistics, spawns an explosion and plays its audio.
 */
using UnityEngine;

public class TOS1A_Health : UnitHealth, IBaseHealth, IBaseHealthDeath
{
    private const float TIME_VISIBLE_AFTER_DEATH = 0f; // время видимости объекта after death
    public GameObject explosion; //взрыв при уничтожении объекта

    override protected void Start()
	{
		base.Start();
		timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
	}

	public void UpdatePositionHealthSlider()	//обновление позиции слайдера
	{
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

		Vector3 pos = gameObject.transform.position;	//слайдер здоровья находится над юнитом - позиция из дил
		// The bar sits six units above the unit, converted to screen coordinates through the main
		// camera.
		pos.y += 6;
		healthSlider.transform.position = Camera.main.WorldToScreenPoint(pos);
	}
    public void SetDamage(int dmg)  //хп отнимается и устанавливается слайдер
    {
        isDamaged = true;

        float tmpArmor = (armor / BASIC_ARMOR);
        // Negative values deal damage and positive values heal; a 0.4 armor ratio reduces -100 to
        // -60.
        int tmpDmg = dmg - (int)(dmg * tmpArmor);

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

        // isDead keeps Death from running again when later hits arrive at zero health.
        if (currentHealth <= 0 && !isDead)
        {
            Death();
        }
    }

	public void UnitDeathAnimation ()	//анимация потери юнита
	{
		var stats = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();	//добавляем статистику
		stats.myTanks ++;

		var expl = (GameObject)Instantiate(explosion, transform.position, transform.rotation);	//Объект Взрыв инстанцируем
		Explosion explClass = expl.GetComponent<Explosion>();
		explClass.selectedTypeExplosion = GameRTD.TypeExplosion.Insanity;
		explClass.SetExplosion(0, 0);
		// With a zero delay, the explosion object is removed once the frame ends.
		Destroy(expl, timeVisibleAfterDeath);

		UnitDeathAudioPlay();	//аудио взрыва

	}
}
