/*
 * Drives the main menu scene (0) through its buttons and checks which panels show, which click
 * sound plays, what is saved or loaded and which lines get logged. Each test calls Game.Load
 * before pressing anything, so prefs and static game state are reset unless the test seeds prefs
 * first and passes keepPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// The seven menu panels; each show button is expected to leave exactly one of them active.
    /// </summary>
    private static readonly string[] Panels =
        { "PanelMainMenu", "PanelMissionMenu", "PanelReserchMenu", "PanelLoadMission", "PanelChangeSkillLevel", "PanelOptions", "PanelCredits" };

    [Fact]
    public void EachShowButtonShowsItsPanelAloneWithAClickAndCloseProgramQuits()
    {
        Game.Load(0);
        MainMenuUI menu = Game.Get<MainMenuUI>("UIMainMenu");
        Game.Press(menu.ShowPanelCredits);
        // Where keeps array order, so matching a one-element array also proves no other panel
        // stayed active.
        Assert.Equal(new[] { "PanelCredits" }, Panels.Where(p => Game.Find(p).activeSelf));
        Assert.Equal("BtnClick", menu.audioMenu.clip.name);
        Assert.True(menu.audioMenu.isPlaying);
        Game.Press(menu.ShowPanelOptions);
        Assert.Equal(new[] { "PanelOptions" }, Panels.Where(p => Game.Find(p).activeSelf));
        Game.Press(menu.ShowPanelMainMenu);
        Assert.Equal(new[] { "PanelMainMenu" }, Panels.Where(p => Game.Find(p).activeSelf));

        Game.Press(menu.CloseProgram);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void MissionMapLocksMissionsAboveTheOpenedOneAndRemembersAnOpenOne()
    {
        Game.Load(0);
        MainMenuUI menu = Game.Get<MainMenuUI>("UIMainMenu");
        Game.Press(menu.ShowPanelMissionMenu);
        Game.Run(0.1f);
        Assert.False(Game.Get<UnityEngine.UI.Image>("Lock1").enabled);
        Assert.True(Game.Get<UnityEngine.UI.Image>("Lock2").enabled);

        // With only mission 1 open, mission 2's button plays BtnNoClick and leaves the difficulty
        // panel hidden.
        Game.Press(Game.Get<MissionButtonUI>("Mission2").ShowMission);
        Assert.False(Game.Find("PanelChangeSkillLevel").activeSelf);
        Assert.Equal("BtnNoClick", menu.audioMenu.clip.name);

        Game.Press(Game.Get<MissionButtonUI>("Mission1").ShowMission);
        Assert.True(Game.Find("PanelChangeSkillLevel").activeSelf);
        Assert.Equal(1, GameRTD.CurrentLevel);

        LoadLevel load = Game.Get<LoadLevel>("LoadLevel");
        Game.Press(() => load.OnEnterLevelButton(3));
        Assert.True(load.panelInfo.activeSelf);
        Assert.Equal("Горное ущелье.", load.txtInfo.text);
        Game.Press(load.OnExitLevelButton);
        Assert.False(load.panelInfo.activeSelf);
        Game.Press(() => Game.Get<MissionInfo>("MissionInfo").GetMissionInfoText(2));
        Assert.Equal("Информация о миссии №2", Game.Text("BriefingText"));

        // The opened address is only seen as text written to Console.Out, so output is captured
        // around this one press and the previous writer is put back before asserting.
        var output = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Out;
        System.Console.SetOut(output);
        Game.Press(Game.Get<MissionButtonUI>("Mission1").ShowGooglePlayMarket);
        System.Console.SetOut(console);
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.td", output.ToString());
    }

    [Fact]
    public void StartingAMissionResetsTheMoneyAndLoadsIt()
    {
        Game.Load(0);
        // Money is set to 5 first, so reading 1000 afterwards shows that LoadGameLevel reset it.
        GameRTD.PlayerMoney = 5;
        Game.Press(Game.Get<MainMenuUI>("UIMainMenu").ShowPanelMissionMenu);
        Game.Press(() => Game.Get<LoadLevel>("LoadLevel").LoadGameLevel(3));
        Assert.Equal(3, Engine.LoadedScene);
        Assert.Equal(1000, GameRTD.PlayerMoney);

        Game.Load(0);
        Game.Press(Game.Get<MainMenuUI>("UIMainMenu").ShowPanelMissionMenu);
        PlayMissionButtonUI play = Game.Get<PlayMissionButtonUI>("PlayMission");
        // The level id is also set inside a frame press, before PlayLevel reads it.
        Game.Press(() => play.SetLevelId = 2);
        Game.Press(play.PlayLevel);
        Assert.Equal(2, Engine.LoadedScene);
        Assert.Equal(2, GameRTD.CurrentLevel);
    }

    [Fact]
    public void DifficultyButtonFailsWithALoggedErrorOnItsHiddenMultiplier()
    {
        Game.Load(0);
        Game.Press(Game.Get<MissionButtonUI>("Mission1").ShowMission);
        // Only log entries added by the next press are checked, and Single requires exactly one.
        int logged = Debug.History.Count;
        Game.Press(Game.Get<SkillLevelManager>("Skill_hard").ShowMission);
        Assert.StartsWith("ERROR", Debug.History.Skip(logged).Single());
        // Scene stays 0 and the multiplier stays 1: the press changed neither.
        Assert.Equal(0, Engine.LoadedScene);
        Assert.Equal(1, GameRTD.SkillLevelMultipler);
    }

    [Fact]
    public void ResearchShowsStoredStepsAndPointsAndResetGivesThePointsBack()
    {
        // Prefs are seeded before Load with keepPrefs, so the menu reads a stored soldier step of
        // 10, 7 spendable points and 12 points in all.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetFloat("soldierHp", 10);
        PlayerPrefs.SetInt("PlayerReserchPoint", 7);
        PlayerPrefs.SetInt("allPlayerReserchPointId", 12);
        Game.Load(0, keepPrefs: true);
        Game.Press(Game.Get<MainMenuUI>("UIMainMenu").ShowPanelReserchMenu);
        Game.Run(0.1f);
        Assert.Equal("+10%", Game.Text("soldierHpText"));
        Assert.Equal("+0%", Game.Text("tankHPText"));
        Assert.Equal("7", Game.Text("ReserchPointText"));
        Assert.Equal("7", Game.Text("StarText"));

        int logged = Debug.History.Count;
        Game.Press(Game.Get<ReserchButton>("Reserch_soldierHp").LevelUp);
        // The press logs exactly one error and the soldier step text stays +10%.
        Assert.StartsWith("ERROR", Debug.History.Skip(logged).Single());
        Assert.Equal("+10%", Game.Text("soldierHpText"));

        Game.Press(Game.Get<ReserchButton>("Reserch_tankHP").Reset);
        Game.Run(0.1f);
        // Reset pressed on the tank button clears the soldier step too and shows the full 12, not
        // 7 plus something.
        Assert.Equal("+0%", Game.Text("soldierHpText"));
        Assert.Equal("12", Game.Text("ReserchPointText"));

        Game.Press(Game.Get<ReserchInfoManager>("ReserchInfo_armoredCar").GetReserchInfo);
        Assert.Contains("armored vehicles (BTR-70)", Game.Text("ReserchInfoText"));
    }
}
