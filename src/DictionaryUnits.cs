/*
 * Maps each defender enum value to a prefab name under the defenders Resources folder and loads
 * prefabs on request. It reads a unit's cost and stat text by instantiating a temporary copy, so
 * that the copy's parameter component runs its Awake, and then destroying the copy. The map is
 * built in Awake, so GetDefUnit, GetCostUnit and GetParamUnit need Awake to have run first.
 */
using UnityEngine;
using System.Collections.Generic;
public class DictionaryUnits : MonoBehaviour
{
    public enum DefUnit
    {
        ArmoredCovers,
        CheckPoint,
        BTR,
        T90,
        Armata,
        TOS_1A,
        Iscander,
        HQ,
        SoldierInGround,
        Mi24,

    }

    /// <summary>
    /// Filled once in Awake; every DefUnit value has an entry, so lookups in GetDefUnit find a name
    /// for any enum value.
    /// </summary>
    private Dictionary<DefUnit, string> _defUnitPrefabName;

    private void Awake()
    {
        _defUnitPrefabName = new Dictionary<DefUnit, string>()
        {
            {DefUnit.SoldierInGround,   "SoldierInGround"}, //информация
            {DefUnit.ArmoredCovers,     "Bronekolpak"},     //информация
            {DefUnit.CheckPoint,        "BlockPost"},       //информация
            {DefUnit.BTR,               "BTR"},             //информация
            {DefUnit.T90,               "TankT90"},         //информация
            {DefUnit.Armata,            "TankT14_Armata"}, //информация
            {DefUnit.TOS_1A,            "TOS_1A"},          //информация
            {DefUnit.Iscander,          "Iskander"},        //информация
            {DefUnit.Mi24,              "Mi24"},            //информация
            {DefUnit.HQ,                "PointBase"},       //информация
        };
    }

    public GameObject GetDefUnit(DefUnit du)
    {
        // Resources.Load returns null when no asset exists at RES_PATH_DEFENDERS plus the mapped
        // name.
        return (GameObject)Resources.Load(GameRTD.RES_PATH_DEFENDERS + _defUnitPrefabName[du]);
    }

    public int GetCostUnit(DefUnit du)
    {
        // A clone is needed because the parameter classes set cost and apply research modifiers in
        // their Awake, which runs when the object is instantiated.
        GameObject go = Instantiate(GetDefUnit(du));
        // A missing component or one without IUnitParametersAI fails the is test, so the cost
        // comes back as 0.
        if (go.GetComponent<UnitParameters>() is IUnitParametersAI)
        {
            int ret = go.GetComponent<UnitParameters>().Cost;
            // Unity defers Destroy to the end of the frame, so the clone stays in the scene
            // briefly.
            Destroy(go);
            return ret;
        }

        Destroy(go);
        return 0;
    }

    public void GetParamUnit(DefUnit du, out string txtInfo, out string txtPrice)
    {
        // Both outputs stay empty unless the component implements all three interfaces; a language
        // other than Eng or Rus leaves txtInfo empty but still fills the price.
        txtInfo = string.Empty;
        txtPrice = string.Empty;

        GameObject go = Instantiate(GetDefUnit(du));
        if (go.GetComponent<UnitParameters>() is IUnitParametersHealth && //класс имплиментирующий интерфейс здоровья
            go.GetComponent<UnitParameters>() is IUnitParametersGunShot && //класс имплиментирующий интерфейс стрельбы для сбора данных
            go.GetComponent<UnitParameters>() is IUnitParametersAI) //класс имплиментирующий интерфейс юнита для сбора данных
        {
            switch (GameRTD.GetLanguageGame())
            {
                case GameRTD.Language.Eng:
                    // Armor, range and damage are truncated to int, so armor 71.5 shows as 71;
                    // lines are joined with \n\r.
                    txtInfo = string.Format("HP: {0}\n\rArm: {1}\n\rRng: {2}\n\rDmg: {3}",
                        go.GetComponent<UnitParameters>().HealthMax.ToString(),
                        ((int)go.GetComponent<UnitParameters>().Armor).ToString(),
                        ((int)go.GetComponent<UnitParameters>().MaxRange).ToString(),
                        ((int)go.GetComponent<UnitParameters>().DamagePerShot).ToString());
                    break;

                case GameRTD.Language.Rus:
                    txtInfo = string.Format("Здоровье: {0}\n\rБроня: {1}\n\rДальность: {2}\n\rУрон: {3}",
                        go.GetComponent<UnitParameters>().HealthMax.ToString(),
                        ((int)go.GetComponent<UnitParameters>().Armor).ToString(),
                        ((int)go.GetComponent<UnitParameters>().MaxRange).ToString(),
                        ((int)go.GetComponent<UnitParameters>().DamagePerShot).ToString());
                    break;
            }
            txtPrice = go.GetComponent<UnitParameters>().Cost.ToString();
        }

        Destroy(go);
    }
}
