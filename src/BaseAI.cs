/*
 * Picks and keeps a target for a unit. A periodic search filters the enemy list from the
 * statistics interface down to live units inside the attack ring, then a per-class strategy
 * narrows it to a preferred class and locks the nearest one. Every frame, Update drops a target
 * that left the ring or died, raises OnTargetLocked or OnTargetUnlocked so turret scripts can
 * turn, and refreshes the reload bar and damage projector when those interfaces are present. The
 * class lists and currentTarget are shared between the search methods, so each strategy refills
 * enemyList before filtering it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class BaseAI : MonoBehaviour
{
    /// <summary>
    /// Seconds between target searches, counted down in Update.
    /// </summary>
    private const float DEF_TIMER_FIND_ENEMYS = 1.5f; // Таймер на запуск метода поиска целей = 1.5 сек
    
    // Списки возможных целей по классу брони.
    private List<GameObject> enemyList;
    private List<GameObject> enemyMediumList;
    private List<GameObject> enemyHeavyList;
    private List<GameObject> enemyUltraHeavyList;
    private List<GameObject> enemyFlightList;

    /// <summary>
    /// Set only by SortingMobs and cleared by Update; turret components read it to aim.
    /// </summary>
    public GameObject currentTarget;

    /// <summary>
    /// Optional aim point on this unit; when set, enemy barrels aim at it instead of the unit's
    /// root.
    /// </summary>
    public GameObject targetGO;

    public Sprite unitImage;

    // Тип юнита.
    public GameRTD.UnitType unitType;

    // Класс юнита
    public GameRTD.UnitClass unitClass;

    // Имя юнита.
    protected string unitName = "unit";

    // Вводим делегат "Контейнер для юнита AI". И инстанс OnTargetLocked и OnTargetUnlocked.
    public delegate void ContainerUnitAI();
    public event ContainerUnitAI OnTargetLocked;    // Событие таргетирования цели.
    public event ContainerUnitAI OnTargetUnlocked;  // Событее потери цели.

    // Переменные для создания контейнера стратегии поиска цели.
    private delegate void PriorityTargeting();
    // Словарь стратегий таргетирования по классам юнитов.
    private Dictionary<GameRTD.UnitClass, PriorityTargeting> _operationChangeTarget;

    // Переменная UnitParameters
    public UnitParameters param;

    // Переменная максимальной дистанции до цели.
    protected float maxAttackDistance;
    // Переменная минимальной дистанции до цели.
    protected float minAttackDistance;

    // Оптимизация 
    public LayerMask enemyLayerMask;

    // Переменная таймера поиска целей.
    private float timerFindEnemys;

    // Переменная статистики.
    protected StatisticsTD statTD;

    #region --- Интерфейсы ---

    private IGameStatistic iGameStat;
    private IReloadAmmo iReloadAmmo;
    private IProjectorRadiusDamage iPRD;

    #endregion

    #region --- Инициализация ---

    protected virtual void Awake()
    {
        // Maps each unit class to its search strategy; UltraHeavyUnit shares the light strategy. A
        // unitClass missing from this map makes the lookup in Update throw KeyNotFoundException.
        _operationChangeTarget = new Dictionary<GameRTD.UnitClass, PriorityTargeting>()
        {
            { GameRTD.UnitClass.LightUnit, LightUnitTargeting},
            { GameRTD.UnitClass.MediumUnit, MediumUnitTargeting},
            { GameRTD.UnitClass.HeavyUnit, HeavyUnitTargeting},
            { GameRTD.UnitClass.UltraHeavyUnit, LightUnitTargeting},
            { GameRTD.UnitClass.FlightUnit, FlightUnitTargeting}

        };

        // Zero makes the first Update run a search at once instead of waiting the full interval.
        timerFindEnemys = 0;
    }

    public virtual void Start()
    {
        // The is test is also false for a null param, which leaves the name, class and both ranges
        // at their defaults.
        if (param is IUnitParametersAI && param is IUnitParametersGunShot)
        {
            unitName = param.UnitName;
            unitType = param.UnitType;
            unitClass = param.UnitClass;
            maxAttackDistance = param.MaxRange;
            minAttackDistance = param.MinRange;
        }

        statTD = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
        // Only subclasses that implement these interfaces get a value here. For others the field
        // stays null, and the matching step in Update or FindAllEnemys is skipped.
        iGameStat = this as IGameStatistic;
        iReloadAmmo = param;
        iPRD = this as IProjectorRadiusDamage;
    }

    #endregion

    #region --- Обновление ввода и таймера ---
    protected virtual void Update()
    {
        if (currentTarget != null)
        {
            // Squared distances are compared with squared ranges, which avoids a square root.
            float distToTarget = (currentTarget.transform.position - transform.position).sqrMagnitude;

            // Если юнит дальше макс дистанции захвата или умер, то теряем цель.
            if (distToTarget > Mathf.Pow(maxAttackDistance, 2) ||
                distToTarget < Mathf.Pow(minAttackDistance, 2) ||
                currentTarget.GetComponent<UnitHealth>().isDead)
            {
                // The boundaries are kept: with maxAttackDistance 10, a target at squared distance
                // exactly 100 stays locked, while FindAllEnemys, which uses strict comparisons,
                // would not pick it.
                currentTarget = null;
            }

        }

        // Если есть таргет, то вызываем событие OnTargetLocked.
        if (currentTarget != null)
        {
            // Both events fire on every frame, not only when the state changes, so their handlers
            // run continuously.
            if (OnTargetLocked != null)
                OnTargetLocked();
        }

        // Если таргета нет, то вызываем событие OnTargetUnlocked.
        if (currentTarget == null)
        {
            if (OnTargetUnlocked != null)
                OnTargetUnlocked();
        }

        // Двуслойный таймер поиска целей.
        if (timerFindEnemys > 0)
        {
            timerFindEnemys -= Time.deltaTime;
        }
        else
        {
            // All strategies except the heavy one search only while no target is held.
            _operationChangeTarget[unitClass]();
            timerFindEnemys = DEF_TIMER_FIND_ENEMYS;
        }

        // The is test guards against a null param.
        if (iReloadAmmo is IReloadAmmo)
        {
            iReloadAmmo.UpdatePositionReloadAmmo();
        }

        if (iPRD is IProjectorRadiusDamage)
        {
            iPRD.ShowProjectorRadiusDamage();
        }
    }

    #endregion
    #region --- СОРТИРОВКА СПИСКОВ ОБЪЕКТОВ ---

    // Сортировка списка всех ненужных точек для взятия цели.
    private void FindAllEnemys()
    {
        // Without the statistics interface, enemyList is never filled and stays null;
        // SelectEnemysFromUnitClass and SortingMobs both treat null as empty.
        if (iGameStat is IGameStatistic)
        {
            List<GameObject> tempList = new List<GameObject>(iGameStat.EnemyList());

            if (tempList != null)
            {
                List<GameObject> inRangeList = new List<GameObject>();

                foreach (GameObject g in tempList)
                {
                    float dist = (g.transform.position - transform.position).sqrMagnitude;

                    // The bounds are strict, so an enemy exactly at either range is excluded. Each
                    // candidate must also carry a UnitHealth component.
                    if (dist < Mathf.Pow(maxAttackDistance, 2f) && 
                        dist > Mathf.Pow(minAttackDistance, 2f) &&
                        !g.GetComponent<UnitHealth>().isDead)
                    {
                        inRangeList.Add(g);
                    }
                }

                // The list is replaced, not merged, so units that left the ring drop out on each
                // search.
                enemyList = inRangeList;
            }
        }
    }
    // Вывод списка всех юнитов по классу.
    private void FindUltraHeavyEnemys()
    {
        // Each class list is rebuilt from the latest enemyList on every call.
        enemyUltraHeavyList = new List<GameObject>(SelectEnemysFromUnitClass(enemyList, GameRTD.UnitClass.UltraHeavyUnit));
    }
    private void FindHeavyEnemys()
    {
        enemyHeavyList = new List<GameObject>(SelectEnemysFromUnitClass(enemyList, GameRTD.UnitClass.HeavyUnit));
    }
    private void FindMediumEnemys()
    {
        enemyMediumList = new List<GameObject>(SelectEnemysFromUnitClass(enemyList, GameRTD.UnitClass.MediumUnit));
    }
    private void FindFlightEnemys()
    {
        enemyFlightList = new List<GameObject>(SelectEnemysFromUnitClass(enemyList, GameRTD.UnitClass.FlightUnit));
    }

    /// <summary>
    /// Reads the class from each object's BaseAI, so every enemy object must carry one. A null list
    /// gives an empty list, which keeps the Count checks in the strategies from throwing.
    /// </summary>
    private List<GameObject> SelectEnemysFromUnitClass(List<GameObject> list, GameRTD.UnitClass armorClass)
    {
        if (list == null) return new List<GameObject>();
        var tempList = list.Where(c => c.gameObject.GetComponent<BaseAI>().unitClass == armorClass);
        return new List<GameObject>(tempList);
    }
    // Сортировщик по приоритету до цели.
    protected void SortingMobs(List<GameObject> listMobs)
    {
        if (listMobs == null) return;

        GameObject minTarget = null;
        float minDist = 0;

        foreach (GameObject g in listMobs)
        {
            float dist = (g.transform.position - transform.position).sqrMagnitude;

            // minDist starts at 0, so the first element is taken whatever its distance. Later
            // elements replace it only when they are closer and beyond the minimum range. Example:
            // with distances 25, 9, 4 and minAttackDistance 2 (squared 4), 25 is taken first, then
            // 9 wins, and 4 is rejected because it is not above 4.
            if ((dist < minDist && dist > Mathf.Pow(minAttackDistance, 2)) || minDist == 0)
            {
                minDist = dist;
                minTarget = g.gameObject;
            }
        }

        if (minTarget != null)
        {
            if (currentTarget != null)
            {
                BaseAI unitInMind = currentTarget.GetComponent<BaseAI>();
                BaseAI unitForChoose = minTarget.GetComponent<BaseAI>();

                // When a target is already held, the nearest candidate replaces it only if its
                // class differs; a closer unit of the same class does not take the lock.
                if (unitInMind.unitClass != unitForChoose.unitClass)
                {
                    currentTarget = minTarget;
                }
            }
            else
            {
                currentTarget = minTarget;
            }


        }
    }

    // Приоритет цели для легкой техники.
    private void LightUnitTargeting()
    {
        // Prefers ultra heavy units; otherwise takes the nearest enemy of any class.
        if (currentTarget == null)
        {
            FindAllEnemys();
            FindUltraHeavyEnemys();

            if (enemyUltraHeavyList.Count > 0)
            {
                SortingMobs(enemyUltraHeavyList);
            }
            else
            {
                SortingMobs(enemyList);
            }
        }
    }
    // Приоритет цели для средней техники.
    private void MediumUnitTargeting()
    {
        // Prefers flying units, then ultra heavy ones, then any enemy.
        if (currentTarget == null)
        {
            FindAllEnemys();
            FindFlightEnemys();

            if (enemyFlightList.Count > 0)
            {
                SortingMobs(enemyFlightList);
            }
            else
            {
                FindUltraHeavyEnemys();

                if (enemyUltraHeavyList.Count > 0)
                {
                    SortingMobs(enemyUltraHeavyList);
                }
                else
                {
                    SortingMobs(enemyList);
                }
            }
        }
    }
    // Приоритет цели для тяжелой техники.
    private void HeavyUnitTargeting()
    {
        // Unlike the other strategies, this one runs even while a target is held. A
        // higher-priority class that appears later can therefore replace the target through the
        // class check in SortingMobs. The priority order is ultra heavy, heavy, medium, then any.
        FindAllEnemys();
        FindUltraHeavyEnemys();
        if (enemyUltraHeavyList.Count > 0)
        {
            SortingMobs(enemyUltraHeavyList);
        }
        else
        {
            FindHeavyEnemys();
            if (enemyHeavyList.Count > 0)
            {
                SortingMobs(enemyHeavyList);
            }
            else
            {
                FindMediumEnemys();
                if (enemyMediumList.Count > 0)
                {
                    SortingMobs(enemyMediumList);
                }
                else
                {
                    SortingMobs(enemyList);
                }
            }
        }
    }
    // Приоритет цели для вертолетов.
    private void FlightUnitTargeting()
    {
        // Prefers flying units; otherwise takes any enemy.
        if (currentTarget == null)
        {
            FindAllEnemys();
            FindFlightEnemys();

            if (enemyFlightList.Count > 0)
            {
                SortingMobs(enemyFlightList);
            }
            else
            {
                SortingMobs(enemyList);
            }
        }
    }
    #endregion

    #region --- ИНФОРМАЦИЯ В UI ---

    private void OnMouseDown()
    {
        newUIManager _NewUI = GameObject.FindGameObjectWithTag("UI").GetComponent<newUIManager>();
        // Selection is skipped while the UI's build button flag is set, so clicking a unit during
        // building does not select it.
        if (!_NewUI.isEnterBuildBtn)
            SelectionManager.Select(gameObject);
    }

    #endregion
}
