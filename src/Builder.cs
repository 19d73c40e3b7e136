using UnityEngine;

/// <summary>
/// Строит юниты обороны на месте платформы: проверяет деньги игрока и списывает цену.
/// newUIManager добавляет его на свой объект рядом с DictionaryUnits.
/// </summary>
public class Builder : MonoBehaviour
{
    public bool BuildDefenderObject(Transform place, out GameObject built, DictionaryUnits.DefUnit unit)
    {
        DictionaryUnits dictionaryUnits = GetComponent<DictionaryUnits>();
        int cost = dictionaryUnits.GetCostUnit(unit);

        //денег не хватает - не строим
        if (GameRTD.PlayerMoney < cost)
        {
            built = null;
            return false;
        }

        built = BuildDefenderObject(place, dictionaryUnits.GetDefUnit(unit), cost);
        return true;
    }

    public static GameObject BuildDefenderObject(Transform place, GameObject prefab, int cost)
    {
        GameRTD.PlayerMoney -= cost;
        return (GameObject)Instantiate(prefab, place.position, place.rotation);
    }
}
