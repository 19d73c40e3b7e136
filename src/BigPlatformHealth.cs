/*
 * Gives the big platform int.MaxValue maximum health, without running base Start.
 */
using UnityEngine;

public class BigPlatformHealth : UnitHealth
{
    private const int MAX_HP = int.MaxValue; //максимальное здоровье большой платформы

    override protected void Start()
    {
        maxHealth = MAX_HP;
    }
}
