using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Статистика миссии на объекте "GameRTD": юниты на сцене, счётчики уничтоженных и потерянных,
/// волны (из ManagerWaves с тегом "Spawner") и итог боя.
/// </summary>
public class StatisticsTD : MonoBehaviour
{
    //юниты на сцене
    public List<GameObject> listAttackers = new List<GameObject>();
    public List<GameObject> listDefenders = new List<GameObject>();

    //уничтожено врагов
    public int enemySoldiers;
    public int enemyCars;
    public int enemyTanks;
    public int enemyHelicopters;

    //наши потери
    public int mySoldiers;
    public int myBuilding;
    public int myCars;
    public int myTanks;
    public int myHelicopter;

    public bool isLose;
    public bool isWin;

    //волны
    public int curentWave = -1;
    public int levelWaves;
    public List<EnemiesWave> listWaves = new List<EnemiesWave>();

    //состав текущей волны
    public int soldiersCount;
    public int jeepsCount;
    public int armoredCoversCount;
    public int tanksCount;
    public int helicoptersCount;

    private ManagerWaves managerWaves;

    void Start()
    {
        managerWaves = GameObject.FindGameObjectWithTag("Spawner").GetComponent<ManagerWaves>();
    }

    void Update()
    {
        listWaves = managerWaves._wavesList;
        levelWaves = listWaves.Count;
        curentWave = managerWaves.indexCurentWave;

        if (curentWave > -1 && curentWave < levelWaves)
        {
            EnemiesWave wave = listWaves[curentWave];
            soldiersCount = wave.soldierCount;
            jeepsCount = wave.jeepMGCount + wave.jeepNURSCount + wave.hammerCount;
            armoredCoversCount = wave.lav25Count + wave.m2BradleyCount;
            tanksCount = wave.t72Count + wave.abramsCount + wave.leopardCount;
            helicoptersCount = wave.apacheCount;
        }

        // победа: все волны закончились, атакующих не осталось, а база цела
        isWin = curentWave >= levelWaves && listAttackers.Count == 0 && !isLose;
    }
}
