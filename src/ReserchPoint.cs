using UnityEngine;

/// <summary>
/// Скрипт для управления очками карьеры (исследованиями)
/// 
/// очки карьеры - типо +3
/// </summary>
public class ReserchPoint : MonoBehaviour {

    /// <summary>
    /// The keys below share PlayerPrefs with the per-level entries, which are stored under the
    /// level number as a string.
    /// </summary>
    private const string playerReserchPointId = "PlayerReserchPoint"; //id Очков исследования игрока
    private const string allPlayerReserchPointId = "allPlayerReserchPointId"; //id Все очков исследования игрока
    /// <summary>
    /// The most career points one level can award, earned at full base health.
    /// </summary>
    const int MAX_RESERCH_MONEY = 10; //макс деньги за миссию

    /// <summary>
    /// Метод загрузки количества очков исследований для заданного уровня
    /// </summary>
    /// <param name="lvlId"></param>
    /// <returns></returns>
    public int LoadReserchPointFromLevel(int lvlId) {
        return PlayerPrefs.GetInt(lvlId.ToString(), 0);
    }
 
    /// <summary>
    /// Метод сохранения очка исследова для заданного уровня
    /// </summary>
    /// <param name="lvlId"></param>
    /// <param name="currResMoney"></param>
    public void SaveReserchPointFromLevel(int lvlId, int currResMoney) {
        PlayerPrefs.SetInt(lvlId.ToString(), currResMoney);
    }

    /// <summary>
    /// Вычисление очков исследования после уровня
    /// </summary>
    /// <param name="lvlId"></param>
    /// <param name="maxBaseHP"></param>
    /// <param name="winBaseHP"></param>
    /// <returns></returns>
    public int CalculateReserchPointFromThisLevel(int lvlId, float maxBaseHP, float winBaseHP)
    {

        // For example, win HP 75 of a max 100 gives 7.5, truncated to 7 points.
        float currRMoney = (winBaseHP / maxBaseHP) * MAX_RESERCH_MONEY;
        currRMoney = (int)currRMoney;

        float prevRMoney = LoadReserchPointFromLevel(lvlId);

        float delta = 0;

        // Only an improvement on the best earlier result for this level pays, and only the
        // difference. The points available to spend and the lifetime total both grow by it.
        if (currRMoney > prevRMoney)
        {
            delta = currRMoney - prevRMoney;
            SaveReserchPointFromLevel(lvlId, (int)currRMoney);

            

            SavePlayerReserchPoint((int)delta);

            SaveAllPlayerReserchPoint((int)delta);
        }

        // Returns 0 when the result is not better than the best earlier one.
        return ((int)delta);
    }

    /// <summary>
    /// Загружает очки исследования
    /// </summary>
    /// <returns></returns>
    public int LoadPlayerReserchPoint()
    {
        return PlayerPrefs.GetInt(playerReserchPointId, 0);
    }

    /// <summary>
    /// Сохраняет кол-во очков на рейтинге исследований
    /// </summary>
    /// <param name="addedReserchPoint"></param>
    public void SavePlayerReserchPoint(int addedReserchPoint)
    {
        int pReserchPoint = LoadPlayerReserchPoint();
        // The amount can be negative; ReserchDictionary uses this to charge for upgrades.
        pReserchPoint = pReserchPoint + addedReserchPoint;
        PlayerPrefs.SetInt(playerReserchPointId, pReserchPoint);
    }

    /// <summary>
    /// Загружает все очки
    /// </summary>
    /// <returns></returns>
    public int LoadAllPlayerReserchPoint()
    {
        return PlayerPrefs.GetInt(allPlayerReserchPointId, 0);
    }

    /// <summary>
    /// Сохраняет все очки 
    /// </summary>
    /// <param name="addedReserchPoint"></param>
    public void SaveAllPlayerReserchPoint(int addedReserchPoint)
    {
        int pReserchPoint = LoadAllPlayerReserchPoint();
        pReserchPoint = pReserchPoint + addedReserchPoint;
        PlayerPrefs.SetInt(allPlayerReserchPointId, pReserchPoint);
    }

    /// <summary>
    /// Сбрасывает все очки исследования для игрока
    /// </summary>
    public void ResetPlayerReserchPoint(int maxNumberOpeningLevel)
    {

        int pReserchPoint = PlayerPrefs.GetInt(allPlayerReserchPointId, 0);
        PlayerPrefs.SetInt(playerReserchPointId, pReserchPoint);

    }


}
