/*
 * Handles health for this tank. SetDamage applies armor-scaled changes clamped between 0 and
 * maxHealth and calls Death once health reaches 0. The health bar shows only while the tank is
 * partly damaged. The death animation plays a sound, counts a kill and spawns an explosion.
 */
using UnityEngine;

public class T72Health : UnitHealth, IBaseHealth, IBaseHealthDeath
{

    public GameObject explosion;
    /// <summary>
    /// Zero makes Death destroy the object at once and removes the explosion with no delay.
    /// </summary>
    private const float TIME_VISIBLE_AFTER_DEATH = 0f;
    protected override void Start()
    {
        base.Start();
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
    }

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

        Vector3 v = transform.position;
        v.y += 6;
        healthSlider.transform.position = Camera.main.WorldToScreenPoint(v);
    }

    public void SetDamage(int dmg)
    {
        isDamaged = true;


        var armorFactor = armor / BASIC_ARMOR;
        // Armor removes a share of the change. With armor 20, the factor is 0.2, so a dmg of -50
        // becomes -50 - (-10) = -40, which is then added to currentHealth. A positive dmg raises
        // health, up to maxHealth.
        var finalDamage = dmg - (int)(dmg * armorFactor);

        if (currentHealth + finalDamage > maxHealth)
        {
            currentHealth = maxHealth;
        }
        else
        {
            currentHealth += finalDamage;
        }

        if (currentHealth < 0) { currentHealth = 0; }

        if (healthSlider != null)
        {
            healthSlider.value = currentHealth;
        }
        // isDead prevents a second Death call on later hits.
        if (currentHealth <= 0 && !isDead)
        {
            Death();
        }
    }
    public void UnitDeathAnimation()
    {
        UnitDeathAudioPlay();

        StatisticsTD statisticsScript = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
        statisticsScript.enemyTanks++;

        GameObject explode = (GameObject)GameObject.Instantiate(explosion, transform.position, transform.rotation);
        var script = explode.GetComponent<Explosion>();
        script.selectedTypeExplosion = GameRTD.TypeExplosion.Insanity;
        script.SetExplosion(0f, 0f);
        Object.Destroy(explode, timeVisibleAfterDeath);
    }
}
