/*
 * Declares contracts for showing a damage-radius projector and for creating a defender's fundament
 * object.
 */
using UnityEngine;

public interface IProjectorRadiusDamage
{   
    void ShowProjectorRadiusDamage();
}

public interface IDefenderFundamentObject
{
    void InstantiateFundamentObject();
}
