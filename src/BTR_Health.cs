/*
 * Keeps a unit's health within 0..maxHealth and shows it on a slider. SetDamage applies an
 * armor-scaled change and calls Death at zero. UnitDeathAnimation counts the lost car in
 * StatisticsTD, spawns an explosion and plays the death sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class BTR_Health : UnitHealth, IBaseHealth, IBaseHealthDeath
{
    private const float TIME_VISIBLE_AFTER_DEATH = 0.0f;  // Время удаления эффекта взрыва.
    public GameObject explosion;

    // ------------------------------------------------
    protected override void Start()
    {
        base.Start();
        // Set after base.Start, so this value replaces whatever the base assigned.
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }

    // ------------------------------------------------
    public void UpdatePositionHealthSlider()
    {
        // The bar is hidden at full health and at or below zero, so it only appears while the unit
        // is hurt but alive.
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
        // The result is added to currentHealth, so a negative dmg lowers health: with armorFactor
        // 0.25 and dmg -100, (int)(-25) is -25 and reducedDamage is -75.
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

        // The isDead check keeps Death from being called again for a unit already marked dead.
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
        stata.myCars++;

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
