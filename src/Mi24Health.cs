/*
 * Keeps a helicopter's health within 0..maxHealth and shows it on a slider. SetDamage applies an
 * armor-scaled change and calls Death at zero. UnitDeathAnimation adds to the helicopter count in
 * StatisticsTD, spawns an explosion and plays the death sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mi24Health : UnitHealth, IBaseHealth, IBaseHealthDeath
{
    private const float TIME_VISIBLE_AFTER_DEATH = 0.0f;  // Время удаления эффекта взрыва.
    public GameObject explosion;

    // ------------------------------------------------
    protected override void Start()
    {
        base.Start();
        // Set after base.Start, so the base's value does not survive.
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }

    // ------------------------------------------------
    public void UpdatePositionHealthSlider()
    {
        // The bar is shown only while health lies strictly between 0 and maxHealth.
        if (currentHealth == maxHealth || currentHealth <= 0)
        {
            healthBar.enabled = false;
            healthSlider.enabled = false;
        }
        else
        {
            healthBar.enabled = true;
            healthSlider.enabled = true;
        }

        Vector3 healthPosition = transform.position;
        healthPosition.y += 6.0f; // высота  над головой юнита с корекцией по размеру модели юнита
        healthSlider.transform.position = Camera.main.WorldToScreenPoint(healthPosition);
    }

    // ------------------------------------------------
    public void SetDamage(int dmg)
    {
        isDamaged = true;
        float armorFactor = this.armor / BASIC_ARMOR;
        // Health is raised by this amount, so a negative dmg lowers it: with armorFactor 0.25 and
        // dmg -100, reducedDamage is -100 - (-25) = -75.
        int reducedDamage = dmg - (int)(dmg * armorFactor);


        if (currentHealth + reducedDamage > maxHealth)
        {
            currentHealth = maxHealth;
        }
        else
        {
            currentHealth += reducedDamage; // reduction damage because armor
        }

        if (currentHealth < 0)
        {
            currentHealth = 0;
        }

        if (healthSlider != null)
        {
            healthSlider.value = currentHealth;
        }

        // isDead keeps Death from running twice when further hits arrive at zero health.
        if (currentHealth <= 0 && !isDead)
        {
            Death();
        }
    }

    // ------------------------------------------------

    // -------------------------------
    public void UnitDeathAnimation()
    {
        StatisticsTD stata = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
        stata.myHelicopter++;

        GameObject exp;

        exp = (GameObject) Instantiate(explosion, transform.position, transform.rotation);
		Explosion _explosion = exp.GetComponent<Explosion>();
		_explosion.selectedTypeExplosion = GameRTD.TypeExplosion.Insanity;
		_explosion.SetExplosion(TIME_VISIBLE_AFTER_DEATH, 0);
        Destroy(exp, timeVisibleAfterDeath);
        
        UnitDeathAudioPlay();
    }
    // -------------------------------
}
