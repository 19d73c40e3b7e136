/*
 * Holds description strings for missions 1 to 12 and, when GetMissionInfoText is called, writes
 * the one for the given id into the infoMission Text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MissionInfo : MonoBehaviour
{
    Dictionary<int, string> missionInfo;

    public Text infoMission;

    void Awake()
    {
        // The table is built in Awake so it exists before any Start method or button callback asks
        // for a text.
        missionInfo = new Dictionary<int, string>();
        missionInfo.Add(1, "Информация о миссии №1 Эта муть здесь написана специально для того, чтобы проверить работоспособность словаря описания миссий.");
        missionInfo.Add(2, "Информация о миссии №2");
        missionInfo.Add(3, "Информация о миссии №3");
        missionInfo.Add(4, "Информация о миссии №4");
        missionInfo.Add(5, "Информация о миссии №5");
        missionInfo.Add(6, "Информация о миссии №6");
        missionInfo.Add(7, "Информация о миссии №7");
        missionInfo.Add(8, "Информация о миссии №8");
        missionInfo.Add(9, "Информация о миссии №9");
        missionInfo.Add(10, "Информация о миссии №10");
        missionInfo.Add(11, "Информация о миссии №11");
        missionInfo.Add(12, "Информация о миссии №12");
    }

    public void GetMissionInfoText(int idMission)
    {
        // The indexer throws KeyNotFoundException for any id outside 1..12, so callers must pass
        // one of the listed mission numbers.
        infoMission.text = missionInfo[idMission];
    }
}
