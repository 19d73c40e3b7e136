/*
 * Drives a loaded mission through the Game helpers and then checks selection, panels, money, built
 * defenders, research bonuses and translated texts. The helpers load a scene, click objects, press
 * UI handlers and run simulated seconds. Each fact starts with Mission, which calls Game.Load
 * before Game.Start. Facts that need stored research call Research first and then call Mission
 * with keepPrefs set, so the values written to PlayerPrefs are handed to the load. Money, the
 * selection and PlayerPrefs are static and shared, so a fact sets GameRTD.PlayerMoney itself
 * before building anything it must afford.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BuildTests
{
    /// <summary>
    /// Game.Start must follow Game.Load. keepPrefs is handed on to Game.Load, and the research
    /// facts set it so that the values stored by Research reach the mission.
    /// </summary>
    private static void Mission(int scene = 1, string culture = "en-US", bool keepPrefs = false)
    {
        Game.Load(scene, keepPrefs, culture);
        Game.Start();
    }

    /// <summary>
    /// DeleteAll runs first, so only the listed research keys exist afterwards; a key that is not
    /// listed is absent rather than zero.
    /// </summary>
    private static void Research(params (string type, float value)[] values)
    {
        PlayerPrefs.DeleteAll();
        foreach (var (type, value) in values)
            PlayerPrefs.SetFloat(type, value);
    }

    [Fact]
    public void ClickingAPlatformSelectsItAndOpensItsPanelWithTheCatalogueUntilTheSelectionLapses()
    {
        Mission();
        Game.Click("BigPlatform2");
        Assert.Same(Game.Find("BigPlatform2"), SelectionManager.ActiveSelection);
        Assert.True(Game.Find("PanelBigPlatform").activeSelf);
        Assert.False(Game.Find("PanelSmallPlatform").activeSelf);
        // Selecting a platform sets its green to 1 and its red to 0; once the selection lapses,
        // red is back at 1.
        Assert.Equal(1f, Game.Get<Renderer>("BigPlatform2").material.color.g);
        Assert.Equal(0f, Game.Get<Renderer>("BigPlatform2").material.color.r);
        Assert.Equal("HP: 5000\n\rArm: 40\n\rRng: 110\n\rDmg: 1500", Game.Text("InfoT90"));
        // Select(Game.Text) reads the eight cost labels in the same order as the expected prices,
        // so "800" belongs to CostArmCovers and "3000" to CostMi24.
        Assert.Equal(new[] { "150", "800", "150", "500", "1000", "2000", "4000", "3000" },
            new[] { "CostSoldierInGround", "CostArmCovers", "CostChPoint", "CostBTR", "CostT90", "CostT14Armata", "CostTOS1A", "CostMi24" }.Select(Game.Text));
        // The selection lasts five seconds: at 4.9 s it still holds, and at 5.1 s it is null and
        // the big-platform panel is closed.
        Game.Run(4.9f);
        Assert.Same(Game.Find("BigPlatform2"), SelectionManager.ActiveSelection);
        Game.Run(0.2f);
        Assert.True(SelectionManager.ActiveSelection == null);
        Assert.False(Game.Find("PanelBigPlatform").activeSelf);
        Assert.Equal(1f, Game.Get<Renderer>("BigPlatform2").material.color.r);
    }

    [Fact]
    public void EachBuildButtonPlacesItsDefenderIfTheMoneySufficesAndTakesItsPrice()
    {
        Mission();
        // With 100 money the 500 BTR is not built. Build gives back an object with no DefenderAI,
        // the money stays between 100 and 101, and the platform survives.
        GameRTD.PlayerMoney = 100;
        Assert.Null(Game.Build("BigPlatform1", ui => ui.BuildBTR()).GetComponent<BaseAI>() as DefenderAI);
        Assert.InRange(GameRTD.PlayerMoney, 100, 101);
        Assert.True(Game.Find("BigPlatform1") != null);

        var builds = new (string platform, Action<newUIManager> button, string defender, int price)[]
        {
            ("SmallPlatform1", ui => ui.BuildSoldierInGround(), "SoldierInGround", 150),
            ("SmallPlatform2", ui => ui.BuildBunker(), "Bronekolpak", 800),
            ("SmallPlatform3", ui => ui.BuildCheckPoint(), "BlockPost", 150),
            ("BigPlatform1", ui => ui.BuildBTR(), "BTR", 500),
            ("BigPlatform2", ui => ui.BuildTankT90(), "TankT90", 1000),
            ("BigPlatform3", ui => ui.BuildTankArmata(), "TankT14_Armata", 2000),
            ("SmallPlatform4", ui => ui.BuildTankTOS_1A(), "TOS_1A", 4000),
            ("FlightPlatform1", ui => ui.BuildMi24(), "Mi24", 3000),
        };
        foreach (var (platform, button, defender, price) in builds)
        {
            // Money is reset before every build so that each price is affordable; after the 1000
            // T90, for example, the money must lie between 99000 and 99001.
            GameRTD.PlayerMoney = 100000;
            Vector3 place = Game.Find(platform).transform.position;
            GameObject built = Game.Build(platform, button);
            Assert.Equal(defender + "(Clone)", built.name);
            Assert.Equal(place, built.transform.position);
            Assert.InRange(GameRTD.PlayerMoney, 100000 - price, 100000 - price + 1);
        }
        // Every small and big platform has been replaced by its defender, but the Mi24 leaves
        // FlightPlatform1 in place, so that is the only name the filter still finds.
        Assert.Equal(new[] { "FlightPlatform1" }, Engine.AllObjects.Select(g => g.name).Where(n => n.EndsWith("Platform1") || n.StartsWith("SmallPlatform") || n.StartsWith("BigPlatform")));

        // 0.04 s later the last defender built, the Mi24, is the selection, and its projector is
        // on with size 750.
        Game.Run(0.04f);
        GameObject mi24 = SelectionManager.ActiveSelection;
        Assert.True(mi24.GetComponent<DefenderAI>().projector.enabled);
        Assert.Equal(750, mi24.GetComponent<DefenderAI>().projector.orthographicSize);
    }

    [Fact]
    public void SellingAsksThenDestroysTheSelectedDefenderAndBringsItsPlatformBack()
    {
        Mission();
        GameObject btr = Game.Build("BigPlatform1", ui => ui.BuildBTR());
        // DestroyFirePoint only opens the confirmation panel. No closes the panel and keeps the
        // BTR; Yes destroys the BTR, clears the selection and must leave a BigPlatform clone at
        // (0, 0, 100).
        Game.Press(Game.UI.DestroyFirePoint);
        Assert.True(Game.Find("PanelDestroyUnit").activeSelf);
        Game.Press(Game.UI.BtnNoDestroyUnit);
        Assert.False(Game.Find("PanelDestroyUnit").activeSelf);
        Assert.True(btr != null);

        Game.Press(Game.UI.DestroyFirePoint);
        Game.Press(Game.UI.BtnYesDestroyUnit);
        Assert.True(btr == null);
        Assert.False(Game.Find("PanelDestroyUnit").activeSelf);
        Assert.True(SelectionManager.ActiveSelection == null);
        Assert.Equal(new Vector3(0, 0, 100), Game.Find("BigPlatform(Clone)").transform.position);
    }

    [Fact]
    public void SelectedUnitShowsItsStatsAndPicture()
    {
        Mission();
        // Before anything is picked, the info panel is hidden; a platform shows its placeholder
        // line one 0.02 s step after the click.
        Game.Run(0.04f);
        Assert.False(Game.Find("PanelInfoText").activeSelf);
        Game.Click("SmallPlatform1");
        Game.Run(0.02f);
        Assert.Equal("Space for equipment fire points", Game.Text("InfoUnitText"));
        GameRTD.PlayerMoney = 5000;
        Game.Build("BigPlatform2", ui => ui.BuildTankT90());
        Game.Run(0.02f);
        Assert.True(Game.Find("PanelInfoImage").activeSelf);
        // The built T90 fills the panel with its picture and full stats, the same 5000, 40, 110
        // and 1500 that its catalogue line InfoT90 shows.
        Assert.Equal("Health: 5000\n\rArmor: 40\n\rRange: 110\n\rDamage: 1500\n\r10 shots/min", Game.Text("InfoUnitText"));
        Assert.Equal("TankT90", Game.Get<UnityEngine.UI.Image>("UnitImage").sprite.name);
    }

    [Fact]
    public void StoredResearchRaisesTheDefendersParametersAndTurnsTheBtrIntoTheVpk()
    {
        // Worked numbers: soldierHp 20 lifts the soldier's 3000 health (the figure shown without
        // research in the language fact) by 20 % to 3600. buildingHP 50 lifts the base's 10000 to
        // 15000, and tankHP 20 lifts the T90's 5000 to 6000.
        Research(("soldierHp", 20), ("soldierArmor", 10), ("soldierSpdShoot", 20), ("tankHP", 20),
                 ("carHP", 15), ("carArmor", 15), ("carSpdShoot", 15), ("buildingHP", 50));
        Mission(keepPrefs: true);
        Game.Click("SmallPlatform1");
        Assert.Equal("HP: 3600\n\rArm: 49\n\rRng: 45\n\rDmg: 150", Game.Text("InfoSoldierInGround"));
        Game.Press(Game.UI.BuildSoldierInGround);
        Game.Run(0.02f);
        Assert.EndsWith("750 shots/min", Game.Text("InfoUnitText"));
        Assert.Equal(15000, ((HQHealth)Game.Base).GetMaxHQHealth());

        GameRTD.PlayerMoney = 5000;
        GameObject btr = Game.Build("BigPlatform1", ui => ui.BuildBTR());
        // With car research stored, building a BTR shows its vpk7829 model and hides btr70.
        Assert.False(btr.GetComponent<ParametersBTR>().btr70.activeSelf);
        Assert.True(btr.GetComponent<ParametersBTR>().vpk7829.activeSelf);
        Assert.Equal(6000, Game.Build("BigPlatform2", ui => ui.BuildTankT90()).GetComponent<UnitParameters>().HealthMax);
    }

    /// <summary>
    /// Each row is one research tier. At 0 the checkpoint costs 150 and has neither sniper nor
    /// bomber; at 10 it costs 600 and has the sniper; at 15 it costs 1200 and has both. Bloki is on
    /// in every row, and meshki is always asserted to be the opposite of bloki.
    /// </summary>
    [Theory]
    [InlineData(0, 10, 0, 150, false, false, true)]
    [InlineData(10, 10, 10, 600, true, false, true)]
    [InlineData(15, 15, 15, 1200, true, true, true)]
    public void CheckpointAddsItsSniperBomberAndBlocksByResearchTier(float hp, float armor, float speed, int cost, bool sniper, bool bomber, bool blocks)
    {
        Research(("soldierHp", hp), ("soldierArmor", armor), ("soldierSpdShoot", speed));
        Mission(keepPrefs: true);
        GameRTD.PlayerMoney = 5000;
        ParametersCheckPoint checkPoint = Game.Build("SmallPlatform1", ui => ui.BuildCheckPoint()).GetComponent<ParametersCheckPoint>();
        Assert.InRange(GameRTD.PlayerMoney, 5000 - cost, 5000 - cost + 1);
        Assert.Equal((sniper, bomber, blocks, !blocks), (checkPoint.sniper.activeSelf, checkPoint.bomber.activeSelf, checkPoint.bloki.activeSelf, checkPoint.meshki.activeSelf));
    }

    [Fact]
    public void EveryTextFollowsTheGamesLanguage()
    {
        // Scene 2 loaded with the ru-RU culture must set GameRTD's language to Rus. Every label
        // read afterwards must be in that language, from the wave counter to the pause menu, the
        // defeat screen and the main menu's research info.
        Mission(2, "ru-RU");
        Assert.Equal(GameRTD.Language.Rus, GameRTD.GetLanguageGame());
        Assert.Equal("СТОП ВРЕМЯ", Game.Text("StartSpawnText"));
        Assert.StartsWith("Следующая волна через 10 сек.", Game.Text("WaveText"));
        Game.Click("SmallPlatform1");
        Game.Run(0.02f);
        Assert.StartsWith("Здоровье: 3000", Game.Text("InfoSoldierInGround"));
        Assert.Equal("Место для оборудования огневой точки", Game.Text("InfoUnitText"));
        Game.Key(KeyCode.Escape);
        Game.Run(0.02f);
        Assert.Equal(("ВЫХОД", "ПЕРЕЗАПУСТИТЬ", "НАЗАД"), (Game.Text("ExitText"), Game.Text("RestartText"), Game.Text("BackText")));
        // Damage of int.MaxValue to PointBase brings up the defeat screen, which is checked one
        // step later.
        Game.Damage(Game.Find("PointBase"), int.MaxValue);
        Game.Run(0.02f);
        Assert.Equal(("ПОРАЖЕНИЕ", "ПОТЕРИ:"), (Game.Text("TitleText"), Game.Text("LossText")));

        // Scene 0 holds UIMainMenu and is loaded without Start. Its handlers are pressed directly:
        // first the one that opens the research menu, then the headquarters entry's info.
        Game.Load(0, culture: "ru-RU");
        Game.Press(Game.Get<MainMenuUI>("UIMainMenu").ShowPanelReserchMenu);
        Game.Press(Game.Get<ReserchInfoManager>("ReserchInfo_headquater").GetReserchInfo);
        Assert.StartsWith("Модернизация в области увеличения бронирования", Game.Text("ReserchInfoText"));
    }
}
