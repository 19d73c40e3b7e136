/*
 * Health for the machine-gun jeep. SetDamage applies armor-reduced changes, clamps health to
 * 0..maxHealth, and runs Death once at zero. The slider floats above the unit and shows only while
 * it is damaged. On death, it plays the death sound, counts an enemy car and spawns an
 * Insanity-type explosion.
 */
using static GameRTD;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Класс HP юнита Джип-цпулемет.
/// </summary>
public class JeepMGHealth : UnitHealth, IBaseHealth, IBaseHealthDeath
{
    /// <summary>
    /// Zero, so the explosion instance is removed right after the update in which it spawns.
    /// </summary>
    private const float TIME_VISIBLE_AFTER_DEATH = 0f;
    public GameObject explosion;

    protected override void Start()
    {
        base.Start();
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }

    public void UpdatePositionHealthSlider()
    {
        // Hidden at full health and after death.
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

        Vector3 pos = transform.position;
        // Six world units above the pivot, projected to screen space.
        pos.y += 6;
        healthSlider.transform.position = Camera.main.WorldToScreenPoint(pos);
    }

    public void SetDamage(int dmg)
    {
        isDamaged = true;
        float percentArmor = armor / BASIC_ARMOR;
        // With an armor ratio of 0.1, -50 gives (int)(-5) = -5, so health drops by 45.
        int damage = dmg - (int)(dmg * percentArmor);

        // Healing is capped at maxHealth.
        if (currentHealth + damage > maxHealth)
        {
            currentHealth = maxHealth;
        }
        else
        {
            currentHealth += damage;
        }

        if (currentHealth < 0)
        {
            currentHealth = 0;
        }

        if (healthSlider != null)
        {
            healthSlider.value = currentHealth;
        }

        // The isDead check keeps Death to a single call.
        if (currentHealth <= 0 && !isDead)
        {
            Death();
        }
    }

    public void UnitDeathAnimation()
    {
        UnitDeathAudioPlay();
        StatisticsTD stats = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
        stats.enemyCars++;

        // Requires the explosion prefab to carry an Explosion component.
        var explosionInstance = (GameObject)Instantiate(explosion, transform.position, transform.rotation);
        Explosion explClass = explosionInstance.GetComponent<Explosion>();
        explClass.selectedTypeExplosion = TypeExplosion.Insanity;
        explClass.SetExplosion(0, 0);

        Destroy(explosionInstance, timeVisibleAfterDeath);
    }
}
