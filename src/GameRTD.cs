using UnityEngine;

/// <summary>
/// Общие данные игры: перечисления юнитов и исследований, язык, деньги игрока,
/// текущий и открытый уровни, множитель сложности.
/// </summary>
public static class GameRTD
{
    public enum UnitType
    {
        Attacker,
        Defender,
        SmallPlatform,
        BigPlatform,
        FlightPlatform
    }

    public enum UnitClass
    {
        LightUnit,
        MediumUnit,
        HeavyUnit,
        UltraHeavyUnit,
        FlightUnit
    }

    public enum ReserchType
    {
        soldierHp,
        soldierArmor,
        soldierSpdShoot,
        carHP,
        carArmor,
        carSpdShoot,
        tankHP,
        tankArmor,
        tankSpdShoot,
        buildingHP,
        buildingArmor
    }

    public enum TypeExplosion
    {
        Insanity
    }

    public enum Language
    {
        Eng,
        Rus
    }

    /// <summary>
    /// Папка в Resources с префабами юнитов обороны (DictionaryUnits).
    /// </summary>
    public const string RES_PATH_DEFENDERS = "Prefabs/Defenders/";

    private const int DEF_PLAYER_MONEY = 1000; //деньги на старте миссии
    private const string OPENING_LEVEL_ID = "OpeningGameLevel"; //id открытого уровня в PlayerPrefs

    public static int CurrentLevel; //текущий игровой уровень
    public static int PlayerMoney = DEF_PLAYER_MONEY; //деньги игрока
    public static double SkillLevelMultipler = 1; //множитель сложности (1 пока сложность не выбрана)

    public static int GetDefPlayerMoney
    {
        get { return DEF_PLAYER_MONEY; }
    }

    /// <summary>
    /// Самая старшая открытая миссия, хранится в PlayerPrefs; вначале открыта первая.
    /// </summary>
    public static int OpeningGameLevel
    {
        get { return PlayerPrefs.GetInt(OPENING_LEVEL_ID, 1); }
    }

    public static Language GetLanguageGame()
    {
        return Application.systemLanguage == SystemLanguage.Russian ? Language.Rus : Language.Eng;
    }

    /// <summary>
    /// После победы открывает следующую миссию, если она старше уже открытой.
    /// </summary>
    public static void SaveOpeningLevel()
    {
        if (CurrentLevel + 1 > OpeningGameLevel)
        {
            PlayerPrefs.SetInt(OPENING_LEVEL_ID, CurrentLevel + 1);
        }
    }
}
