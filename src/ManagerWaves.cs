using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the wave sequence and the periodic money income, and picks a random spawn point for each
/// wave.
/// </summary>
public class ManagerWaves : MonoBehaviour, IManagerWaves
{
    public delegate void WMDelegate();
    /// <summary>
    /// Bonus added to the player's money each time the current wave reports that it has ended.
    /// </summary>
    const int MONEY_TO_END_WAVE = 1000;
    int sumAddMoney = 1;

    public List<EnemiesWave> _wavesList = new List<EnemiesWave>();

    /// <summary>
    /// Starts at -1 so that the first StartNextWave call moves it to index 0.
    /// </summary>
    public int indexCurentWave = -1;//номер текущей волны

    public float defTimerMoney = 0.2f;//периодичность выдачи денег
    public int SumAddMoney
    {
        get
        {
            return sumAddMoney;
        }
        set
        {
            sumAddMoney = value;
        }
    }//Count Add Monet
    public float DefTimerMoney
    {
        get
        {
            return defTimerMoney;
        }
        set
        {
            defTimerMoney = value;
        }
    }

    private float timerMoney;  //таймер для мани

    public List<GameObject> _spawnPointlist = new List<GameObject>(); //точки спавна в сцене

    private GameObject hqgo;
    private UnitHealth hqHealth; // хп штаба

    public Transform currentSpawnPoint; //текущий спаун поин котрый видно на миникарте

    public event WMDelegate OnSetCurrentSpawnPoint;



    public AudioSource audioSirena;//для того чтобы проигрть сирену

    //Prefabs
    public GameObject soldier;
    public GameObject jeepMG;
    public GameObject jeepNURS;
    public GameObject hammer;
    public GameObject law25;
    public GameObject m2bradley;
    public GameObject t72;
    public GameObject abrams;
    public GameObject leopard;
    public GameObject apache;

    // Use this for initialization
    void Start()
    {

        // Needs a scene object named "PointBase" with a UnitHealth component; the income and wave
        // checks stop once its health reaches zero.
        hqgo   = GameObject.Find("PointBase");
        hqHealth = hqgo.GetComponent<UnitHealth>();
      
        _spawnPointlist.AddRange(GameObject.FindGameObjectsWithTag("SpawnPoint"));
        List<EnemiesWave> wlist = new List<EnemiesWave>(GetComponents<EnemiesWave>());
        // Waves run in idWave order, not in the order of the components on the object.
        var q = wlist.OrderBy(v => v.idWave);//отсортировать по idWave
        _wavesList.AddRange(q);

        audioSirena = GetComponent<AudioSource>();//получение комп

        StartNextWave();//первыЙ вызов

        // The scene starts paused; scaled timers in Update do not advance until timeScale is set
        // to a non-zero value.
        Time.timeScale = 0;//для начала сцены пауза

    }

    // Update is called once per frame
    void Update()
    {

        //Устанавливаем набор точек спавна для отображения на минимапе
        if (currentSpawnPoint != null)
        {
            if (OnSetCurrentSpawnPoint != null)
            {
                OnSetCurrentSpawnPoint();
            }
        }

        // Once the base is destroyed, neither income nor wave progress is processed again.
        if (hqHealth.currentHealth <= 0) return;// есди база убита то выходм, если хп больше нуля то..

        // Pays SumAddMoney every DefTimerMoney seconds; with 1 and 0.2 that is about 5 money per
        // second.
        if (timerMoney > 0) timerMoney -= Time.deltaTime;
        else
        {
            GameRTD.PlayerMoney += SumAddMoney;//добовление денег 1
            timerMoney = DefTimerMoney;//0.2
        }

        // After the last wave the index equals Count, so no further wave is checked.
        if (indexCurentWave < _wavesList.Count)//если волна существует 
            if (_wavesList[indexCurentWave].GetEndWave())
            {
                GameRTD.PlayerMoney += MONEY_TO_END_WAVE;//добовляются деньги 1000
                StartNextWave();
            }

    }

    public void StartNextWave()
    {
        audioSirena.Play();
        // The index is increased even past the last wave; that is what ends the wave checks in
        // Update.
        indexCurentWave++;
        if (indexCurentWave < _wavesList.Count)
        {
            currentSpawnPoint = getRandomSpawnPoint();
            _wavesList[indexCurentWave]._spawnPoint = currentSpawnPoint;
            _wavesList[indexCurentWave].ActivateWave();
        }
    }

    /// <summary>
    /// Returns a point from _spawnPointlist, chosen at random among all points.
    /// </summary>
    private Transform getRandomSpawnPoint()
    {
        // The int Range excludes its max, so each index from 0 to Count-1 is equally likely.
        int rInt = UnityEngine.Random.Range(0, _spawnPointlist.Count);
        return _spawnPointlist[rInt].transform;
    }


}
