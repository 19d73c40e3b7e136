/*
 * Sets the base's name, zero cost, 10000 health and 80 armor in Awake. It then scales armor and
 * health by the building research modifiers from the ReserchDictionary on the object tagged
 * UIReserch.
 */
using UnityEngine;

public class ParametersHQ : UnitParameters, IUnitParameters
{
    public ManagerWaves managerWaves;
    public HQHealth hqHealth;
    //параметры восстановления здоровья
    public float cooldownHealing = 5f;
    public float timerHealing = 5f;
    public int healingValue = 100;

    private void Awake()
    {
        UnitName = "База";
        Cost = 0;
        HealthMax = 10000;
        Armor = 80;
        InitializeUnitParameters();
    }

    public void InitializeUnitParameters()
    {
        var reserchDictionary = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();

        Armor *= (1 + reserchDictionary.GetReserchModifier(GameRTD.ReserchType.buildingArmor));
        // A modifier of 0.25 gives 12500; the product is truncated to int.
        HealthMax = (int)(HealthMax * (1 + reserchDictionary.GetReserchModifier(GameRTD.ReserchType.buildingHP)));
    }
}
