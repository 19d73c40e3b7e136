/*
 * Gives the platform int.MaxValue maximum health, without running base Start.
 */
using UnityEngine;

public class PlatformHealth : UnitHealth //здоровье платформы
{
    override protected void Start()
    {
        maxHealth = int.MaxValue; //бессмертие
    }
}
