/*
 * Health contracts: damage and slider placement, collider trigger switching, the death animation,
 * and the HQ healing cooldown and amount.
 */
using UnityEngine;

public interface IBaseHealth
{
    void UpdatePositionHealthSlider(); // обновление позиции слайдера
    void SetDamage(int dmg);
}

public interface IUnitHealthCollider
{
    void UnitColliderIsTriger();
}

public interface IBaseHealthDeath
{
    void UnitDeathAnimation();
}

public interface IHQHealth
{
	float CooldownHealing{ get; set; }	
    int HealingValue{ get; set; }	
}
