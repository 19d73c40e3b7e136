/*
 * Gives the small platform int.MaxValue maximum health, without running base Start.
 */
using UnityEngine;

public class SmallPlatformHealth : UnitHealth
{
    private const int MAX_HP = int.MaxValue; //максимальное здоровье малой платформы

    override protected void Start()
    {
        maxHealth = MAX_HP;
    }
}
