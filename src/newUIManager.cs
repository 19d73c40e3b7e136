/*
 * Runs the in-level control panel. Each frame it watches SelectionManager, opens the static build
 * panel that matches the selected object's AI type, tints the selection, and drops the selection
 * after a timer if it stays unchanged. Build buttons go through BuildFirePoint to a Builder that
 * replaces the platform with a defender. Selling goes through a confirmation panel to SetDamage.
 * Escape opens a pause panel whose buttons restore Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;

public class newUIManager : MonoBehaviour
{
    /// <summary>
    /// With a value of 0, the frame after a new selection already sees the timer at or below zero
    /// and deselects, so the panel would show for only one frame.
    /// </summary>
    private const float DEFAULTH_VISIBLE_PANEL_TIMER = 5.0f; //!! должно быть больше 0 !!

    private BaseAI _baseAISelectedObject;

    /// <summary>
    /// Holds the last selection seen by UpdateStaticPanel. Comparing it with ActiveSelection
    /// detects a change and names the object to restore to defObjectColor.
    /// </summary>
    public GameObject oldSelectedObject;

    private GameObject selectedPanel;

    public Material matSelectedSmallPlatform;

    public GameObject panelStaticSmallPlatform;
    public GameObject panelStaticBigPlatform;
    public GameObject panelStaticFlightPlatform;
    public GameObject panelStaticFirePoint;

    private GameObject panelDestroyUnit;
    private GameObject panelExitRestart;

    //цены на юнитов
    public Text txtCostSoldierInGround;
    public Text txtInfoSoldierInGround;

    public Text txtCostChPoint;
    public Text txtInfoChPoint;

    public Text txtCostArmCovers;
    public Text txtInfoArmCovers;

    public Text txtCostBTR;
    public Text txtInfoBTR;
    
    public Text txtCostT90;
    public Text txtInfoT90;

    public Text txtCostT14Armata;
    public Text txtInfoT14Armata;

    public Text txtCostTOS1A;
    public Text txtInfoTOS1A;

    public Text txtCostMi24;
    public Text txtInfoMi24;

    private Builder builder;
    private GameObject buildingObj;
    private GameObject destrObj;

    /// <summary>
    /// Counts down only while the same object stays selected. Time.deltaTime is 0 under timeScale
    /// 0, so the timer does not run out while the game is paused.
    /// </summary>
    public float visiblePanelTimer;

    public Color defObjectColor;
    public Color SelectedObjectColor;

    public bool isEnterBuildBtn;


    void Awake()
    {
        // FindGameObjectWithTag returns only active objects, so both panels must start active in
        // the scene; each is hidden right after it is found.
        panelDestroyUnit = GameObject.FindGameObjectWithTag("UIPanelDestroyUnit");
        panelDestroyUnit.SetActive(false);

        panelExitRestart = GameObject.FindGameObjectWithTag("UIPanelExitRestart");
        panelExitRestart.SetActive(false);

        // A new Builder is added to this object in Awake and used for every build.
        builder = gameObject.AddComponent<Builder>();

        // Requires a DictionaryUnits component on this same object.
        InitializeBtnBuildUnits();

        ShowDefaulth();
    }

    /// <summary>
    /// Escape pauses the game and shows the exit panel. With a selection the panels are refreshed;
    /// with none, every static panel is hidden again on each frame.
    /// </summary>
    void Update()
    {
        //если нажали кнопку назад (Escape)
        if(Input.GetKeyDown(KeyCode.Escape))
        { 
            //показываем окно выбора и пауза в игре
            ShowExitPanel();
        }

        //динамическое обновление статических панелей
        if (SelectionManager.ActiveSelection != null) UpdateStaticPanel();
        else ShowDefaulth(); //показ меню вначале игры
    }

    //динамическое обновление статических панелей
    private void UpdateStaticPanel()
    {
        // When the selection changes, the timer restarts, the previous object gets its default
        // color back, and the panel matching the new object's AI type is shown.
        if (SelectionManager.ActiveSelection != oldSelectedObject)
        {
            visiblePanelTimer = DEFAULTH_VISIBLE_PANEL_TIMER; //время видимости инфо панели

            //подсвечиваем предыдущий юнит в изначальный цвет
            if (oldSelectedObject != null)
            { 
                // The catch absorbs the exception raised when the old object has no Renderer, so
                // the panel switch still runs.
                try
                {
                    oldSelectedObject.GetComponent<Renderer>().material.color = defObjectColor;
                }
                catch { }
            }

            oldSelectedObject = SelectionManager.ActiveSelection;
            _baseAISelectedObject = SelectionManager.ActiveSelection.GetComponent<BaseAI>();
            ShowDefaulthStaticPanel();


            if (_baseAISelectedObject is SmallPlatformAI)
            {
                panelStaticSmallPlatform.SetActive(true);
                oldSelectedObject.GetComponent<Renderer>().material.color = SelectedObjectColor; //перекрашиваем выбранный юнит
            }

            if (_baseAISelectedObject is BigPlatformAI)
            {
                panelStaticBigPlatform.SetActive(true);
                oldSelectedObject.GetComponent<Renderer>().material.color = SelectedObjectColor; //перекрашиваем выбранный юнит
            }

            if (_baseAISelectedObject is FlightPlatformAI)
            {
                panelStaticFlightPlatform.SetActive(true);
                // The flight platform is tinted through the first Renderer found on it or its
                // children.
                oldSelectedObject.GetComponentInChildren<Renderer>().material.color = SelectedObjectColor; //перекрашиваем выбранный юнит
            }

            if (_baseAISelectedObject is DefenderAI)
            {
                // A DefenderAI gets only the fire-point panel and keeps its color.
                panelStaticFirePoint.SetActive(true);
            }
            return;
        }
        else if(visiblePanelTimer <= 0f) //показываем временное меню короткое по таймеру (выбираем панели но не оборудуем сразу)
        {
            // Once the timer has run out, the panels close, the selection is cleared and the tint
            // is removed.
            ShowDefaulthStaticPanel();
            SelectionManager.Select(null);

            try
            {
                oldSelectedObject.GetComponent<Renderer>().material.color = defObjectColor;
            }
            catch { }

            oldSelectedObject = null;
        }
        else
        {
            visiblePanelTimer -= Time.deltaTime;
        }
    }



    /// <summary>
    /// Moves selectedPanel to the selected object's screen position. It needs both an active
    /// selection and a non-null selectedPanel.
    /// </summary>
    private void DrawPanel()
    {
        
        Vector3 tmp = SelectionManager.ActiveSelection.transform.position;
        selectedPanel.transform.position = Camera.main.WorldToScreenPoint(tmp);
    }

    //показ меню вначале игры
    private void ShowDefaulth()
    {
        ShowDefaulthStaticPanel();
    }

    //показ меню вначале игры (статических панелей)
    private void ShowDefaulthStaticPanel()
    {
        panelStaticSmallPlatform.SetActive(false);
        panelStaticBigPlatform.SetActive(false);
        panelStaticFlightPlatform.SetActive(false);
        panelStaticFirePoint.SetActive(false);
        isEnterBuildBtn = false;
    }


    //строим юниты
    private void BuildFirePoint(DictionaryUnits.DefUnit du)
    {
        //запоминаем строящийся объект
        destrObj = SelectionManager.ActiveSelection;

        // The platform is remembered first because selecting buildingObj changes ActiveSelection.
        // If the build fails, nothing is selected or destroyed.
        if (builder.BuildDefenderObject(SelectionManager.ActiveSelection.transform, out buildingObj, du) == true)
        {
            // Selecting the new defender makes the next UpdateStaticPanel call see a change and
            // open the fire-point panel.
            SelectionManager.Select(buildingObj);
            //если у уничтожаемого объекта есть скрипт управления вертолётной площадкой то не разрушаем её основу только принадлежность к точке огня
            if (destrObj.GetComponent<BaseAI>() is FlightPlatformAI)
            {
                selectedPanel = null;
                return;
            }
            // Any platform that is not a FlightPlatformAI is destroyed once the defender exists.
            Destroy(destrObj);
        }

        selectedPanel = null;
    }

    /// <summary>
    /// Each public Build method is a button hook that only picks the DefUnit passed to
    /// BuildFirePoint; BuildBunker maps to ArmoredCovers.
    /// </summary>
    public void BuildSoldierInGround()      { BuildFirePoint(DictionaryUnits.DefUnit.SoldierInGround); }

    public void BuildBunker()               { BuildFirePoint(DictionaryUnits.DefUnit.ArmoredCovers); }
    public void BuildCheckPoint()           { BuildFirePoint(DictionaryUnits.DefUnit.CheckPoint); }
    public void BuildBTR()                  { BuildFirePoint(DictionaryUnits.DefUnit.BTR); }
    public void BuildTankT90()              { BuildFirePoint(DictionaryUnits.DefUnit.T90); }
    public void BuildTankArmata()           { BuildFirePoint(DictionaryUnits.DefUnit.Armata); }
    public void BuildTankTOS_1A()           { BuildFirePoint(DictionaryUnits.DefUnit.TOS_1A); }
    public void BuildMi24()                 { BuildFirePoint(DictionaryUnits.DefUnit.Mi24); }



    //нажата кнопка Sell для панели с юнитами
    public void DestroyFirePoint()
    {
        // Only opens the confirmation panel; the removal itself happens in BtnYesDestroyUnit.
        panelDestroyUnit.SetActive(true);
    }

    //показываем панель выхода из игры
    private void ShowExitPanel()
    {
        // Setting timeScale to 0 freezes Time.deltaTime-based updates. ExitBtnClick,
        // RestartBtnClick and ResumeBtnClick set it back to 1.
        Time.timeScale = 0.0f;
        panelExitRestart.SetActive(true);
    }

    //удаление юнита по нажатию на кнопку
    public void BtnYesDestroyUnit()
    {
        // Uses the BaseAI cached when the selection last changed, so only fire points can be sold.
        // The panel closes either way.
        if (_baseAISelectedObject is DefenderAI)
        {
            IBaseHealth _IBaseHealth = _baseAISelectedObject.GetComponent<UnitHealth>() as IBaseHealth;

            // "as" yields null when the component does not implement IBaseHealth, and "is" is
            // false for null, so this check acts as a null test.
            if (_IBaseHealth is IBaseHealth)
            {
                // Passes -2147483647. In the SetDamage shown for AbramsHealth, negative values
                // lower health, clamp it at 0 and call Death.
                _IBaseHealth.SetDamage(-int.MaxValue);
            }

            SelectionManager.Select(null);
        }
        

        panelDestroyUnit.SetActive(false);
    }

    //отказ от удаления юнита
    public void BtnNoDestroyUnit()
    {
        panelDestroyUnit.SetActive(false);
    }

    //возвращение в главное меню игры
    public void ExitBtnClick()
    {
        //включаем скорость игры
        Time.timeScale = 1f;
        // timeScale is global and survives scene loads, so it is reset before leaving a paused
        // game.
        Application.LoadLevel(0); //переход в главное меню игры

    }
    //перезапуск текущего уровня
    public void RestartBtnClick()
    {
        panelExitRestart.SetActive(false);
        Time.timeScale = 1f;
        Debug.Log("ВНИМАНИЕ! Рестарт уровня сработает правильно только при запуске уровня через карту мира");
        // CurrentLevel is set by PlayMissionButtonUI.PlayLevel, so it names the right scene only
        // when the level was started from there.
        Application.LoadLevel(GameRTD.CurrentLevel);
    }
    //продолжение игры
    public void ResumeBtnClick()
    {
        panelExitRestart.SetActive(false);
        Time.timeScale = 1f;
    }

    /// Detect Mouse on Build UI
    public void OnEnterUIMenuBtn()
    {
        isEnterBuildBtn = true;
    }
    public void OnExitUIMenuBtn()
    {
        isEnterBuildBtn = false;
    }

    /// Инициализируем панели описания классов юнитов
    private void InitializeBtnBuildUnits()
    {
        //получаем парметры юнитов
        DictionaryUnits dictionaryUnits = gameObject.GetComponent<DictionaryUnits>();

        //Инайты
        string resultInfo, resultCost;
        // Each GetParamUnit call fills the description and cost strings for one unit, and the same
        // two variables are reused for all eight button pairs.
        dictionaryUnits.GetParamUnit(DictionaryUnits.DefUnit.SoldierInGround, out resultInfo, out resultCost);
        txtInfoSoldierInGround.text = resultInfo;
        txtCostSoldierInGround.text = resultCost;

        //Check point
        dictionaryUnits.GetParamUnit(DictionaryUnits.DefUnit.CheckPoint, out resultInfo, out resultCost);
        txtInfoChPoint.text = resultInfo;
        txtCostChPoint.text = resultCost;

        //Armored covers
        dictionaryUnits.GetParamUnit(DictionaryUnits.DefUnit.ArmoredCovers, out resultInfo, out resultCost);
        txtInfoArmCovers.text = resultInfo;
        txtCostArmCovers.text = resultCost;

        //BTR
        dictionaryUnits.GetParamUnit(DictionaryUnits.DefUnit.BTR, out resultInfo, out resultCost);
        txtInfoBTR.text = resultInfo;
        txtCostBTR.text = resultCost;

        //T90
        dictionaryUnits.GetParamUnit(DictionaryUnits.DefUnit.T90, out resultInfo, out resultCost);
        txtInfoT90.text = resultInfo;
        txtCostT90.text = resultCost;

        //Armata
        dictionaryUnits.GetParamUnit(DictionaryUnits.DefUnit.Armata, out resultInfo, out resultCost);
        txtInfoT14Armata.text = resultInfo;
        txtCostT14Armata.text = resultCost;

        //TOS-1A
        dictionaryUnits.GetParamUnit(DictionaryUnits.DefUnit.TOS_1A, out resultInfo, out resultCost);
        txtInfoTOS1A.text = resultInfo;
        txtCostTOS1A.text = resultCost;

        //Mi-24
        dictionaryUnits.GetParamUnit(DictionaryUnits.DefUnit.Mi24, out resultInfo, out resultCost);
        txtInfoMi24.text = resultInfo;
        txtCostMi24.text = resultCost;
    }


}
