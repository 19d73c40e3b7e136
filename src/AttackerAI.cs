/*
 * Marks the unit as an attacker and keeps it registered in the shared statTD attacker list, with
 * the defenders list serving as its enemies.
 */
using static GameRTD;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Класс описывает юнита - атакующего
/// </summary>
public class AttackerAI : BaseAI, IGameStatistic
{
    public override void Start()
    {
        base.Start();
        // Set after base.Start, so it replaces any unit type the base assigns.
        unitType = GameRTD.UnitType.Attacker;
    }

    public void AddToScene()
    {
        statTD.listAttackers.Add(this.gameObject);
    }

    public void RemoveToScene()
    {
        statTD.listAttackers.Remove(this.gameObject);
    }
    public List<GameObject> EnemyList()
    {
        // Returns the shared list itself, not a copy.
        return statTD.listDefenders;
    }
}
