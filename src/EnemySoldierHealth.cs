/*
 * Tracks the enemy soldier's health. SetDamage applies armor-reduced changes, clamps health
 * between 0 and maxHealth, and calls Death once when health reaches zero.
 * UpdatePositionHealthSlider keeps the screen-space bar above the soldier and shows it only while
 * wounded. On death, the kill is counted, the bar hidden and the Dead animation triggered.
 * UnitColliderIsTriger turns the capsule into a trigger.
 */
using static GameRTD;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Класс отвечает за HP юнита Солдат (враг).
/// </summary>
public class EnemySoldierHealth : UnitHealth, IBaseHealth, IBaseHealthDeath, IUnitHealthCollider
{
    private const float TIME_VISIBLE_AFTER_DEATH = 3f;
    private CapsuleCollider capsuleCollider;

    protected override void Start()
    {
        base.Start();
        timeVisibleAfterDeath = TIME_VISIBLE_AFTER_DEATH;
        animator = GetComponent<Animator>();
        capsuleCollider = GetComponent<CapsuleCollider>();
    }

    public void UpdatePositionHealthSlider()
    {
        // Hidden at full health and after death, shown in between.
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
        // Six world units above the unit's pivot, converted to screen pixels for the UI slider.
        pos.y += 6;
        healthSlider.transform.position = Camera.main.WorldToScreenPoint(pos);
    }

    public void SetDamage(int dmg)
    {
        isDamaged = true;
        float percentArmor = armor / BASIC_ARMOR;
        // Negative dmg lowers health, and armor removes its share truncated toward zero. With a
        // ratio of 0.3, -100 becomes -100 - (-30) = -70.
        int damage = dmg - (int)(dmg * percentArmor);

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

        // The isDead check keeps Death from running again when health is already 0.
        if (currentHealth <= 0 && !isDead)
        {
            Death();
        }
    }
    
    public void UnitDeathAnimation()
    {
        // Finds the statistics object by name on every death.
        StatisticsTD stats = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
        stats.enemySoldiers++;

        healthBar.enabled = false;
        healthSlider.enabled = false;

        animator.SetTrigger("Dead");
    }
    
    public void UnitColliderIsTriger()
    {
        if (capsuleCollider != null)
        {
            // Skipped when the soldier has no CapsuleCollider.
            capsuleCollider.isTrigger = true;
        }
    }
}
