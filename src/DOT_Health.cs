/*
 * Keeps this unit's health within 0..maxHealth and shows it on a slider. SetDamage applies an
 * armor-scaled change and calls Death at zero. UnitDeathAnimation adds to the building count in
 * StatisticsTD, spawns an explosion and plays the death sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class DOT_Health : UnitHealth, IBaseHealth, IBaseHealthDeath
{
    private const float TIME_VISIBLE_AFTER_DEATH = 0.0f;  // Время удаления эффекта взрыва.
    public GameObject explosion;

    // ------------------------------------------------
    protected override void Start()
    {
        base.Start();
        // Assigned after base.Start, so this constant wins over any base setting.
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }

    // ------------------------------------------------
    public void UpdatePositionHealthSlider()
    {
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
        // The point 6 units above the unit is turned into screen coordinates by the main camera,
        // so the slider follows the unit as it or the camera moves.
        healthSlider.transform.position = Camera.main.WorldToScreenPoint(healthPosition);
    }

    // ------------------------------------------------
    public void SetDamage(int dmg)
    {
        isDamaged = true;
        float armorFactor = this.armor / BASIC_ARMOR;
        // The cast truncates toward zero: with armorFactor 0.3 and dmg -55, -16.5 becomes -16 and
        // reducedDamage is -39.
        int reducedDamage = dmg - (int)(dmg * armorFactor);


        // A positive change that would pass maxHealth stops exactly at maxHealth.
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
        stata.myBuilding++;

        GameObject exp;

        exp = (GameObject) Instantiate(explosion, transform.position, transform.rotation);
		Explosion _explosion = exp.GetComponent<Explosion>();
		_explosion.selectedTypeExplosion = GameRTD.TypeExplosion.Insanity;
		_explosion.SetExplosion(TIME_VISIBLE_AFTER_DEATH, 0);
        // timeVisibleAfterDeath is 0 from Start, so the explosion object is destroyed with no
        // added delay.
        Destroy(exp, timeVisibleAfterDeath);

        UnitDeathAudioPlay();
    }
    // -------------------------------
}
