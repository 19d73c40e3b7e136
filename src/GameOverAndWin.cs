using UnityEngine;
using UnityEngine.UI;

/*
 *  Отдельный клас для показа информации на главном окне об итогах игры
 */

public class GameOverAndWin : MonoBehaviour
{
    private GameObject panelWinLose;
    private StatisticsTD statTD;
    private ReserchPoint rp;

    public Text txtTitle;
    public Text txtReserchPoint;
    public Text Destroyed;
    public Text Loses;
    public Text enmSoldier;
    public Text enmCars;
    public Text enmTanks;
    public Text enmHelicopter;
    public Text BuildAndSoldier;
    public Text Cars;
    public Text Tanks;

    private bool infoShowed;

    /// <summary>
    /// The win/lose panel is hidden at start, and the panel reference is kept because a deactivated
    /// object cannot be found by tag later.
    /// </summary>
    void Start()
    {
        statTD = GameObject.Find("GameRTD").GetComponent<StatisticsTD>();
        rp = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchPoint>();

        panelWinLose = GameObject.FindGameObjectWithTag("UIPanelWinLose");
        if (panelWinLose.activeSelf)
            panelWinLose.SetActive(false);
        txtReserchPoint.text = string.Empty;
        infoShowed = false;
    }

    /// <summary>
    /// Runs every frame until the research points have been awarded once. After a loss infoShowed
    /// stays false, so the panel is rewritten each frame.
    /// </summary>
    void Update()
    {
        if (infoShowed)
            return;

        //если список поражение или победа
        if(statTD.isLose)
        {
            // Setting timeScale to 0 freezes the battle. Update still runs, so this screen keeps
            // refreshing.
            Time.timeScale = 0;
            panelWinLose.SetActive(true);

            switch (GameRTD.GetLanguageGame())
            {
                case GameRTD.Language.Eng:
                    txtTitle.text = "DEFEAT";
                    break;
                case GameRTD.Language.Rus:
                    txtTitle.text = "ПОРАЖЕНИЕ";
                    break;
            }
        }

        // If both flags are set, the victory branch runs last and its title overwrites the defeat
        // title.
        if (statTD.isWin)
        {
            Time.timeScale = 0;
            panelWinLose.SetActive(true);

            switch (GameRTD.GetLanguageGame())
            {
                case GameRTD.Language.Eng:
                    txtTitle.text = "VICTORY";
                    break;
                case GameRTD.Language.Rus:
                    txtTitle.text = "ПОБЕДА";
                    break;
            }

            // GetReserchPoint sets infoShowed, so the level unlock and the award happen in one
            // frame only.
            GameRTD.SaveOpeningLevel();//сохраняем открытие нового уровня
            GetReserchPoint();
        }

        GetLevelStat();//получаем из словоря полную информацию о бое (персонали и технике)
    }

    //получаем из словоря полную информацию о бое (персонали и технике)
    private void GetLevelStat()
    {
        switch (GameRTD.GetLanguageGame())
        {
            case GameRTD.Language.Eng:
                Destroyed.text = "DESTROYED:";
                Loses.text = "LOSS:";
                break;
            case GameRTD.Language.Rus:
                Destroyed.text = "УНИЧТОЖЕНО:";
                Loses.text = "ПОТЕРИ:";
                break;
        }
        enmSoldier.text = statTD.enemySoldiers.ToString();
        enmCars.text = statTD.enemyCars.ToString();
        enmTanks.text = statTD.enemyTanks.ToString();
        enmHelicopter.text = statTD.enemyHelicopters.ToString();
        BuildAndSoldier.text = (statTD.mySoldiers + statTD.myBuilding).ToString();
        Cars.text = statTD.myCars.ToString();
        Tanks.text = statTD.myTanks.ToString();

    }

    //сохранить полученную звезду пользователю и сохранить результат консента целей миссии
    private void GetReserchPoint()
    {
        int actualRewardRP = 0; //переменная которая хранит актуальные получаемые очки

        //узнать % состояния базы
        UnitHealth unitHealth = GameObject.FindGameObjectWithTag("PointBase").GetComponent<UnitHealth>();
        float currentHP = unitHealth.currentHealth;
        float maxHP = ((HQHealth)unitHealth).GetMaxHQHealth();
        // If maxHP is 0, this division yields infinity or NaN instead of throwing.
        float percentHP = (currentHP / maxHP) * 100;


        //загружаем ранее сохранённое значение заработанных очков исследований
        int oldResPoint = rp.LoadReserchPointFromLevel(GameRTD.CurrentLevel);

        //определить сколько очков заработал пользователь из текущего состояния базы (+0.5f округляем в большую сторону дробь)
        float reserchStar = percentHP / 10;
        int earnedRP = (int)reserchStar;
        // Rounds half up. For example, 6.5 becomes 7 and 6.4 becomes 6.
        if ((reserchStar - earnedRP) >= 0.5f) earnedRP++;

        //если текущих очков состояния базы больше чем прошлых прошлых, то сохранить очки
        if (earnedRP > oldResPoint)
        {
            actualRewardRP = earnedRP - oldResPoint; //высчитываем уже актуальное поллученное значение
            rp.SavePlayerReserchPoint(actualRewardRP); //сохранить очки пользователю
            rp.SaveAllPlayerReserchPoint(actualRewardRP); //сохраняем полную статистику всех полученных RP за всю игру
            rp.SaveReserchPointFromLevel(GameRTD.CurrentLevel, earnedRP); //сохранить очки за уровень
        }

        switch (GameRTD.GetLanguageGame())
        {
            case GameRTD.Language.Eng:
                txtReserchPoint.text = string.Format("State control center: {0} % ({1} RP). Previously earned RP: {2} (Maximum RP for mission: 10).\n\rYou get for the mission: {1}-{2} = {3} RP.",
                                percentHP.ToString("F0"), reserchStar.ToString("F0"), oldResPoint.ToString("N0"), actualRewardRP.ToString());
                break;
            case GameRTD.Language.Rus:
                txtReserchPoint.text = string.Format("Состояние базы: {0} % ({1} RP). Ранее заработанные RP за это задание: {2} (максимально возможные 10 RP).\n\rВы получаете за миссию: {1}-{2} = {3} RP.",
                                percentHP.ToString("F0"), reserchStar.ToString("F0"), oldResPoint.ToString("N0"), actualRewardRP.ToString());
                break;
        }

        infoShowed = true;
    }
}
