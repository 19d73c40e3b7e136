/*
 * Tracks an enemy helicopter's hit points over UnitHealth. SetDamage removes armor's share of each
 * hit, keeps health within 0..maxHealth, copies it to the slider and triggers Death only on the
 * first drop to zero. UpdatePositionHealthSlider shows the bar on screen above the unit only while
 * it is damaged and alive. UnitDeathAnimation plays audio, adds one to
 * StatisticsTD.enemyHelicopters and spawns an explosion.
 */
using UnityEngine;

public class ApacheHealth : UnitHealth, IBaseHealth, IBaseHealthDeath
{

    private const float TIME_VISIBLE_AFTER_DEATH = 0.0f; //Важно чтобы было 0 иначе появляются вышки

    public GameObject explosion;


    // Use this for initialization
    protected override void Start ()
    {
        base.Start();
        // This overrides whatever base.Start leaves in timeVisibleAfterDeath. The same field later
        // sets the delay for the explosion's Destroy.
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

        Vector3 sliderPos = transform.position;
        sliderPos.y += 6.0f;
        // Places the slider in screen space through Camera.main, 6 world units above the unit's
        // pivot.
        healthSlider.transform.position = Camera.main.WorldToScreenPoint(sliderPos);
    }

    /// <summary>
    /// Нанесение повреждения
    /// </summary>
    /// <param name="dmg"></param>
    public void SetDamage(int dmg)
    {
        isDamaged = true;

        float coeff = armor / BASIC_ARMOR;
        // The armor share is truncated toward zero. For example, with coeff 0.25, dmg -50 gives
        // -50 - (int)(-12.5) = -50 + 12 = -38.
        int damageTaken = dmg - (int)(dmg * coeff);

        if(currentHealth + damageTaken > maxHealth)
        {
            currentHealth = maxHealth; 
        }
        else 
        {
            currentHealth += damageTaken; 
        }
        if (currentHealth < 0) currentHealth = 0;

        if (healthSlider != null) healthSlider.value = currentHealth;

        if (currentHealth <= 0 && !isDead) Death();
    }

    /// <summary>
    /// Анимация, играет после того как у юнита здоровье доходит до нуля в методе Death()
    /// </summary>
    public void UnitDeathAnimation()
    {
        UnitDeathAudioPlay();

        //подсчёт статистики уничтоженной техники
        StatisticsTD statTD = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
        statTD.enemyHelicopters++;

        GameObject exm = (GameObject)Instantiate(explosion, transform.position, transform.rotation);
        Explosion ex = exm.GetComponent<Explosion>();
        ex.selectedTypeExplosion = GameRTD.TypeExplosion.Insanity;
        ex.SetExplosion(0.0f, 0.0f);
        Destroy(exm, timeVisibleAfterDeath);
    }

}
