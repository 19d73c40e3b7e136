/*
 * Plays mission scenes in frame time and checks waves, income, base healing, the start and pause
 * buttons, and the win and lose outcomes with their research-point rewards. Because Load fixes the
 * random seed, runs repeat, so money and health can be checked with exact values or narrow ranges.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests
{
    [Fact]
    public void WavesSpawnTheirUnitsFromOneSpawnPointAfterTheCooldownAndAFinishedWavePays()
    {
        Game.Load(1);
        Game.Start();
        Assert.True(Game.Waves.audioSirena.isPlaying);
        // Nothing has spawned at 9.8 s; by 19.8 s there are three soldiers, all on one side of x =
        // 0, which is how a single shared spawn point is checked.
        Game.Run(9.8f);
        Assert.Empty(Game.All("Soldier(Clone)"));
        Game.Run(10f);
        var soldiers = Game.All("Soldier(Clone)");
        Assert.Equal(3, soldiers.Count);
        Assert.Single(soldiers.Select(s => s.transform.position.x < 0).Distinct());
        Assert.Equal(1, Game.Waves.indexCurentWave);
        // A range instead of an exact sum, since income ticks also land during these 990 frames.
        Assert.InRange(GameRTD.PlayerMoney, 2080, 2110);
    }

    [Fact]
    public void WavesRunInIdWaveOrderWhateverTheOrderOfTheirComponents()
    {
        Game.Load(4);
        // The first component on the object has idWave 3, yet the list comes out 0 to 3, so
        // ordering follows idWave rather than component order.
        Assert.Equal(3, Game.Find("ManagerWaves").GetComponents<EnemiesWave>()[0].idWave);
        Assert.Equal(new[] { 0, 1, 2, 3 }, Game.Waves._wavesList.Select(w => w.idWave));
        Game.Start();
        Game.Run(1);
        Assert.True(Game.Waves._wavesList[0].cooldownStart < 10);
        Assert.All(Game.Waves._wavesList.Skip(1), w => Assert.Equal(5, w.cooldownStart));
    }

    [Fact]
    public void DifficultyMultipliesEachCountRoundingHalfUp()
    {
        Game.Load(0);
        GameRTD.SkillLevelMultipler = 1.25;
        Game.Press(() => Game.Get<LoadLevel>("LoadLevel").LoadGameLevel(4));
        // One frame after loading, counts are already multiplied; 2 x 1.25 = 2.5 giving 3 rules
        // out round-half-to-even, which would give 2, and a count of 0 stays 0.
        Game.Run(0.02f);
        EnemiesWave first = Game.Waves._wavesList[0];
        Assert.Equal(8, first.soldierCount);    // 6 x 1.25 = 7.5
        Assert.Equal(3, first.jeepMGCount);     // 2 x 1.25 = 2.5
        Assert.Equal(1, first.jeepNURSCount);   // 1 x 1.25 = 1.25
        Assert.Equal(0, first.lav25Count);
    }

    [Fact]
    public void IncomeComesEveryTimerTickWhileTheBaseStandsAndTheLabelShowsIt()
    {
        Game.Load(1);
        Game.Start();
        int money = GameRTD.PlayerMoney;
        Game.Run(2);
        Assert.InRange(GameRTD.PlayerMoney - money, 8, 10);
        Assert.Equal(GameRTD.PlayerMoney.ToString(), Game.Text("MoneyText"));

        // Once the base is destroyed, two more seconds add no money.
        Game.Damage(Game.Find("PointBase"), int.MaxValue);
        money = GameRTD.PlayerMoney;
        Game.Run(2);
        Assert.Equal(money, GameRTD.PlayerMoney);
    }

    [Fact]
    public void StartButtonTogglesTheTimeScaleAndItsLabel()
    {
        Game.Load(1);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("TO BATTLE", Game.Text("StartSpawnText"));
        Game.Start();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("STOP TIME", Game.Text("StartSpawnText"));
        Game.Start();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("TO BATTLE", Game.Text("StartSpawnText"));
    }

    [Fact]
    public void WavePanelCountsDownAndShowsTheNextWave()
    {
        Game.Load(2);
        Assert.StartsWith("Next wave after 10 s.", Game.Text("WaveText"));
        Assert.Contains("(left / total): 3/3", Game.Text("WaveText"));
        Assert.Equal("4", Game.Text("WaveSoldiersText"));
        Assert.Equal("1", Game.Text("WaveJeepsText"));
        Game.Start();
        // The panel hides after the first wave goes out (10.1 s) and is back 10 s later for the
        // next one: 2 of 3 left, 5 soldiers.
        Game.Run(10.1f);
        Assert.False(Game.Find("PanelWave").activeSelf);
        Game.Run(10);
        Assert.True(Game.Find("PanelWave").activeSelf);
        Assert.Contains("(left / total): 2/3", Game.Text("WaveText"));
        Assert.Equal("5", Game.Text("WaveSoldiersText"));
    }

    [Fact]
    public void BaseHealsUpToItsMaximumAfterTheCooldown()
    {
        Game.Load(1);
        Game.Start();
        GameObject hq = Game.Find("PointBase");
        Game.Run(5);
        Game.Damage(hq, 250);   // armor 80: 50
        Assert.Equal(9950, Game.Base.currentHealth);
        // The heal 0.1 s later is capped at 10000, not 10050.
        Game.Run(0.1f);
        Assert.Equal(10000, Game.Base.currentHealth);
        Game.Damage(hq, 1000);
        // 1000 through the armor is 200: health is still 9800 at 4.8 s and 9900 by 5.2 s, so the
        // next heal of 100 lands between those times.
        Game.Run(4.8f);
        Assert.Equal(9800, Game.Base.currentHealth);
        Game.Run(0.4f);
        Assert.Equal(9900, Game.Base.currentHealth);
    }

    [Fact]
    public void BaseDestroyedLosesTheMission()
    {
        Game.Load(10);
        Game.Start();
        // At most 200 s is run, one second at a time, stopping as soon as the loss is flagged.
        for (int i = 0; i < 200 && !Game.Stats.isLose; i++)
            Game.Run(1);
        Assert.True(Game.Stats.isLose);
        Assert.False(Game.Stats.isWin);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Game.Find("PanelWinLose").activeSelf);
        Assert.Equal("DEFEAT", Game.Text("TitleText"));
        Assert.Equal(1, GameRTD.OpeningGameLevel);
    }

    [Fact]
    public void PauseMenuResumesRestartsAndExits()
    {
        Game.Load(2);
        Game.Start();
        Game.Key(KeyCode.Escape);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Game.Find("PanelExitRestart").activeSelf);
        Game.Run(0.02f);
        Assert.Equal("RESTART", Game.Text("RestartText"));
        Assert.Equal("EXIT", Game.Text("ExitText"));
        Game.Press(Game.UI.ResumeBtnClick);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Game.Find("PanelExitRestart").activeSelf);

        // Loads counts scene loads, so restart shows up as one new load of the same scene 2.
        int loads = Engine.Loads;
        Game.Press(Game.UI.RestartBtnClick);
        Assert.Equal((loads + 1, 2), (Engine.Loads, Engine.LoadedScene));
        Game.Press(Game.UI.ExitBtnClick);
        Assert.Equal(0, Engine.LoadedScene);
    }

    [Fact]
    public void WinComesOnceEveryWaveIsOutAndNoAttackerIsLeft()
    {
        Game.Load(1);
        Game.Start();
        Game.Run(35);
        Assert.Equal(2, Game.Waves.indexCurentWave);
        Assert.NotEmpty(Game.Stats.listAttackers);
        Assert.False(Game.Stats.isWin);
        // Runs until every attacker is gone, then one more frame before isWin is read.
        while (Game.Stats.listAttackers.Count > 0)
            Game.Run(1);
        Game.Run(0.02f);
        Assert.True(Game.Stats.isWin);
    }

    [Fact]
    public void VictoryAwardsResearchPointsByTheBaseHealthAndOpensTheNextMission()
    {
        Game.Load(1);
        Game.Start();
        Game.Run(100);
        Assert.True(Game.Stats.isWin);
        Assert.Equal("VICTORY", Game.Text("TitleText"));
        Assert.Equal("DESTROYED:", Game.Text("DestroyedText"));
        Assert.Equal(2, GameRTD.OpeningGameLevel);
        // Victory stores this mission's award under the key "1" and adds it to the spendable
        // points.
        Assert.Equal(10, PlayerPrefs.GetInt("1"));
        Assert.Equal(10, PlayerPrefs.GetInt("PlayerReserchPoint"));
        Assert.Contains("You get for the mission: 10-0 = 10 RP.", Game.Text("ReserchPointText"));
    }

    [Fact]
    public void ResearchPointsAreAwardedOnlyAboveTheMissionsBest()
    {
        PlayerPrefs.DeleteAll();
        // A stored best of 10 for mission 1 equals the award this win earns, so 10 - 10 = 0 and
        // the points stay at 4.
        PlayerPrefs.SetInt("1", 10);
        PlayerPrefs.SetInt("PlayerReserchPoint", 4);
        Game.Load(1, keepPrefs: true);
        Game.Start();
        Game.Run(100);
        Assert.True(Game.Stats.isWin);
        Assert.Equal(4, PlayerPrefs.GetInt("PlayerReserchPoint"));
        Assert.Equal(10, PlayerPrefs.GetInt("1"));
    }
}
