// The host's scenes, laid out in code as Unity's scene files would hold them: the objects that each
// scene's scripts look up by name, tag or inspector field, and the prefabs. Art and sounds are blank
// placeholders; damage and ranges are plain numbers on the Ammo prefabs.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Index 0 is the main menu. Any other index builds a mission whose number sets its difficulty.
    /// </summary>
    public static void Build(int index)
    {
        if (index == 0)
            Menu();
        else
            Mission(index);
    }

    private static void Menu()
    {
        // The menu root carries the AudioSource and both button clips. The panels below are its
        // children, each tagged for lookup by tag.
        GameObject menu = Obj("UIMainMenu", null, "UIMainMenu");
        menu.AddComponent<AudioSource>();
        MainMenuUI mainMenu = menu.AddComponent<MainMenuUI>();
        mainMenu.clipBtnClick = new AudioClip { name = "BtnClick" };
        mainMenu.clipBtnNoClick = new AudioClip { name = "BtnNoClick" };
        Obj("PanelMainMenu", menu, "UIPanelMainMenu");
        GameObject missions = Obj("PanelMissionMenu", menu, "UIPanelMissionMenu");
        GameObject reserch = Obj("PanelReserchMenu", menu, "UIPanelReserchMenu");
        GameObject load = Obj("PanelLoadMission", menu, "UIPanelLoadMission");
        GameObject skill = Obj("PanelChangeSkillLevel", menu, "UIPanelChangeSkillLevel");
        Obj("PanelOptions", menu, "UIPanelOptions");
        Obj("PanelCredits", menu, "UIPanelCredits");
        // The research objects are built in the menu and again in every mission.
        Reserch();

        // Ten mission buttons carry loadLeveId 1 to 10. Each has its own lock image child and
        // references the menu root and the skill panel.
        for (int i = 1; i <= 10; i++)
        {
            MissionButtonUI button = Obj("Mission" + i, missions).AddComponent<MissionButtonUI>();
            button.loadLeveId = i;
            button.imageLock = Obj("Lock" + i, button.gameObject).AddComponent<Image>();
            button.panelMainMenu = menu;
            button.panelChangeSkillLevel = skill;
        }
        LoadLevel loadLevel = Obj("LoadLevel", missions).AddComponent<LoadLevel>();
        loadLevel.panelInfo = Obj("PanelInfoMission", loadLevel.gameObject);
        loadLevel.txtInfo = Label("InfoMissionText", loadLevel.panelInfo);
        Obj("MissionInfo", missions).AddComponent<MissionInfo>().infoMission = Label("BriefingText", missions);
        Obj("PlayMission", missions).AddComponent<PlayMissionButtonUI>();

        // There is one SkillLevelManager per enum value, and every one of them points at the same
        // load-mission panel.
        foreach (SkillLevelManager.SkillLevel level in Enum.GetValues<SkillLevelManager.SkillLevel>())
        {
            SkillLevelManager manager = Obj("Skill_" + level, skill).AddComponent<SkillLevelManager>();
            manager.skillLevel = level;
            manager.panelLoadMission = load;
        }

        // All research buttons write to this one points label. Each button also gets its own
        // label, named after its type plus "Text".
        Text points = Label("ReserchPointText", reserch);
        foreach (GameRTD.ReserchType type in Enum.GetValues<GameRTD.ReserchType>())
        {
            ReserchButton button = Obj("Reserch_" + type, reserch).AddComponent<ReserchButton>();
            button.reserchType = type;
            button.btnText = Label(type + "Text", button.gameObject);
            button.playerReserchPointText = points;
            button.audioNormalClick = new AudioClip { name = "Upgrade" };
            button.audioBadClick = new AudioClip { name = "NoUpgrade" };
        }
        Text info = Label("ReserchInfoText", reserch);
        // There is one info manager per unit type, and all of them write to the shared
        // ReserchInfoText label.
        foreach (ReserchInfoManager.ReserchTypeUnit unit in Enum.GetValues<ReserchInfoManager.ReserchTypeUnit>())
        {
            ReserchInfoManager manager = Obj("ReserchInfo_" + unit, reserch).AddComponent<ReserchInfoManager>();
            manager.resTypeUnit = unit;
            manager.infoTxt = info;
        }
        GameObject stars = Obj("StarText", reserch);
        stars.AddComponent<Text>();
        // StarText gets its Text before StarManager, so the label exists when the manager is added
        // to the same object.
        stars.AddComponent<StarManager>();
    }

    private static void Mission(int n)
    {
        // The prefabs are built first, because the rockets, ammo and units below hold references
        // to the explosion and rocket objects.
        GameObject explosion = Prefab("Explosion");
        explosion.AddComponent<Explosion>();
        // The Rocket prefab deals 300 damage with explosion radius 6. The NURS prefab deals the
        // same damage with radius 7.
        GameObject rocket = Rocket<Rocket>("Rocket", explosion, 300, 6);
        GameObject nurs = Rocket<NURS>("NURS", explosion, 300, 7);
        GameObject small = Platform<SmallPlatformAI, SmallPlatformHealth>("SmallPlatform");
        GameObject big = Platform<BigPlatformAI, BigPlatformHealth>("BigPlatform");
        GameObject flight = Platform<FlightPlatformAI, PlatformHealth>("FlightPlatform");
        Defenders(explosion, rocket, small, big, flight);

        Obj("GameRTD").AddComponent<StatisticsTD>();
        // The camera sits 120 units up and 60 units behind the origin.
        Obj("MainCamera", null, "MainCamera", new Vector3(0, 120, -60)).AddComponent<Camera>();
        Reserch();

        // The HQ gets its parameters, health, health bar, a Rigidbody and a trigger column of
        // radius 6. The parameters are then linked to the health and the wave manager.
        GameObject hq = Obj("PointBase", null, "PointBase");
        ParametersHQ hqParam = hq.AddComponent<ParametersHQ>();
        HQHealth hqHealth = hq.AddComponent<HQHealth>();
        HealthBar(hqHealth, hqParam);
        hq.AddComponent<Rigidbody>();
        Trigger(hq, 6);
        hqParam.hqHealth = hqHealth;

        GameObject spawner = Obj("ManagerWaves", null, "Spawner");
        ManagerWaves manager = spawner.AddComponent<ManagerWaves>();
        hqParam.managerWaves = manager;
        // the siren's source is left out of the inspector field: ManagerWaves fetches it
        spawner.AddComponent<AudioSource>().clip = new AudioClip { name = "Sirena" };
        Attackers(manager, explosion, rocket, nurs);
        // Integer division sets the wave count: mission 1 gets 2 waves, mission 5 gets 4, and
        // mission 10 gets 7.
        int waves = 2 + n / 2;
        // added last to first: ManagerWaves puts them in idWave order
        for (int w = waves - 1; w >= 0; w--)
            Wave(spawner.AddComponent<EnemiesWave>(), w, n + w, n >= 7 && w == waves - 1);

        // Two spawn points stand at x = -60 and x = 60, z = 180. They are named SpawnPoint1 and
        // SpawnPoint2, share the tag SpawnPoint, and have trigger radius 3.
        foreach (float x in new[] { -60f, 60f })
        {
            Trigger(Obj("SpawnPoint" + (x < 0 ? 1 : 2), null, "SpawnPoint", new Vector3(x, 0, 180)), 3);
        }
        // Place copies each platform prefab onto the given positions: four small, three big and
        // one flight platform, named with a 1-based suffix such as SmallPlatform1.
        Place(small, "SmallPlatform", new Vector3(-30, 0, 120), new Vector3(30, 0, 120), new Vector3(-15, 0, 60), new Vector3(15, 0, 60));
        Place(big, "BigPlatform", new Vector3(0, 0, 100), new Vector3(-40, 0, 40), new Vector3(40, 0, 40));
        Place(flight, "FlightPlatform", new Vector3(0, 0, -30));

        GameObject ui = Obj("UI", null, "UI");
        ui.AddComponent<DictionaryUnits>();
        // The UI manager gets the default and selected colours, then one panel per platform type
        // whose info and cost labels are wired into its fields. The fire-point panel has no
        // labels.
        newUIManager uiManager = ui.AddComponent<newUIManager>();
        uiManager.defObjectColor = new Color(1, 1, 1);
        uiManager.SelectedObjectColor = new Color(0, 1, 0);
        GameObject panel = uiManager.panelStaticSmallPlatform = Obj("PanelSmallPlatform", ui);
        uiManager.txtInfoSoldierInGround = Label("InfoSoldierInGround", panel);
        uiManager.txtCostSoldierInGround = Label("CostSoldierInGround", panel);
        uiManager.txtInfoArmCovers = Label("InfoArmCovers", panel);
        uiManager.txtCostArmCovers = Label("CostArmCovers", panel);
        uiManager.txtInfoChPoint = Label("InfoChPoint", panel);
        uiManager.txtCostChPoint = Label("CostChPoint", panel);
        panel = uiManager.panelStaticBigPlatform = Obj("PanelBigPlatform", ui);
        uiManager.txtInfoBTR = Label("InfoBTR", panel);
        uiManager.txtCostBTR = Label("CostBTR", panel);
        uiManager.txtInfoT90 = Label("InfoT90", panel);
        uiManager.txtCostT90 = Label("CostT90", panel);
        uiManager.txtInfoT14Armata = Label("InfoT14Armata", panel);
        uiManager.txtCostT14Armata = Label("CostT14Armata", panel);
        uiManager.txtInfoTOS1A = Label("InfoTOS1A", panel);
        uiManager.txtCostTOS1A = Label("CostTOS1A", panel);
        panel = uiManager.panelStaticFlightPlatform = Obj("PanelFlightPlatform", ui);
        uiManager.txtInfoMi24 = Label("InfoMi24", panel);
        uiManager.txtCostMi24 = Label("CostMi24", panel);
        uiManager.panelStaticFirePoint = Obj("PanelFirePoint", ui);
        Obj("PanelDestroyUnit", ui, "UIPanelDestroyUnit");
        // The exit and restart panel carries its own label manager, with texts for exit, restart
        // and back.
        GameObject exit = Obj("PanelExitRestart", ui, "UIPanelExitRestart");
        PanelExitRestartLngManager exitLabels = exit.AddComponent<PanelExitRestartLngManager>();
        exitLabels.txtExit = Label("ExitText", exit);
        exitLabels.txtRestart = Label("RestartText", exit);
        exitLabels.txtBack = Label("BackText", exit);

        GameObject winLose = Obj("PanelWinLose", null, "UIPanelWinLose");
        // The GameOverAndWin component lives on its own root object. Its labels are children of
        // the separate, tagged PanelWinLose root.
        GameOverAndWin result = Obj("GameOverAndWin").AddComponent<GameOverAndWin>();
        result.txtTitle = Label("TitleText", winLose);
        result.txtReserchPoint = Label("ReserchPointText", winLose);
        result.Destroyed = Label("DestroyedText", winLose);
        result.enmSoldier = Label("EnemySoldiersText", winLose);
        result.enmCars = Label("EnemyCarsText", winLose);
        result.enmTanks = Label("EnemyTanksText", winLose);
        result.enmHelicopter = Label("EnemyHelicoptersText", winLose);
        result.Loses = Label("LossText", winLose);
        result.BuildAndSoldier = Label("LostBuildingsAndSoldiersText", winLose);
        result.Cars = Label("LostCarsText", winLose);
        result.Tanks = Label("LostTanksText", winLose);

        GameObject wavePanel = Obj("PanelWave", null, "UIPanelWave");
        // The wave text manager also sits on its own root, and its labels hang under PanelWave.
        TextWaveManager waveText = Obj("TextWaveManager").AddComponent<TextWaveManager>();
        waveText.textWave = Label("WaveText", wavePanel);
        waveText.textSoldier = Label("WaveSoldiersText", wavePanel);
        waveText.textJeep = Label("WaveJeepsText", wavePanel);
        waveText.textArmoredCar = Label("WaveArmoredCarsText", wavePanel);
        waveText.textTank = Label("WaveTanksText", wavePanel);
        waveText.textHelicopter = Label("WaveHelicoptersText", wavePanel);

        // MoneyText gets its Text before MoneyManager, the same order used for StarText.
        GameObject money = Obj("MoneyText");
        money.AddComponent<Text>();
        money.AddComponent<MoneyManager>();
        StartSpawnManager start = Obj("StartSpawn").AddComponent<StartSpawnManager>();
        start.txtBtn = Label("StartSpawnText", start.gameObject);
        // The info manager holds two root panels. One holds a text child with InfoUnitManager and
        // the other an image child with ImageUnitManager.
        InfoManager info = Obj("InfoManager").AddComponent<InfoManager>();
        info.panelInfoText = Obj("PanelInfoText");
        GameObject infoText = Obj("InfoUnitText", info.panelInfoText);
        infoText.AddComponent<Text>();
        infoText.AddComponent<InfoUnitManager>();
        info.panelinfoImage = Obj("PanelInfoImage");
        GameObject image = Obj("UnitImage", info.panelinfoImage);
        image.AddComponent<Image>();
        image.AddComponent<ImageUnitManager>();
    }

    /// <summary>
    /// The first wave waits 10 before starting and later waves wait 5. Counts come from d by
    /// integer division. For example, d = 6 gives 8 soldiers, 3 MG jeeps, 2 NURS jeeps, 1 Hammer, 1
    /// LAV25, 0 Bradleys, 1 T72, and no Abrams or Leopards. Math.Max only matters when a quotient
    /// reaches -1 or below, as (1 - 8) / 3 = -2 does for d = 1.
    /// </summary>
    private static void Wave(EnemiesWave wave, int id, int d, bool apache)
    {
        wave.idWave = id;
        wave.cooldownStart = id == 0 ? 10 : 5;
        (wave.soldierCount, wave.soldierStartTime, wave.soldierEndTime) = (2 + d, 0, 10);
        (wave.jeepMGCount, wave.jeepMGStartTime, wave.jeepMGEndTime) = (d / 2, 2, 12);
        (wave.jeepNURSCount, wave.jeepNURSStartTime, wave.jeepNURSEndTime) = (d / 3, 3, 13);
        (wave.hammerCount, wave.hammerStartTime, wave.hammerEndTime) = (d / 4, 4, 14);
        (wave.lav25Count, wave.lav25StartTime, wave.lav25EndTime) = (Math.Max(0, (d - 2) / 3), 5, 15);
        (wave.m2BradleyCount, wave.m2BradleyStartTime, wave.m2BradleyEndTime) = (Math.Max(0, (d - 4) / 3), 6, 16);
        (wave.t72Count, wave.t72StartTime, wave.t72EndTime) = (Math.Max(0, (d - 3) / 3), 6, 18);
        (wave.abramsCount, wave.abramsStartTime, wave.abramsEndTime) = (Math.Max(0, (d - 6) / 3), 8, 20);
        (wave.leopardCount, wave.leopardStartTime, wave.leopardEndTime) = (Math.Max(0, (d - 8) / 3), 8, 20);
        (wave.apacheCount, wave.apacheStartTime, wave.apacheEndTime) = (apache ? 1 : 0, 10, 12);
    }

    /// <summary>
    /// Each attacker prefab is stored in its ManagerWaves field. The helpers nest the gun under the
    /// turret and barrel where a unit has them, so for tanks the chain is unit, then Turret, then
    /// Barrel, then Gun.
    /// </summary>
    private static void Attackers(ManagerWaves waves, GameObject explosion, GameObject rocket, GameObject nurs)
    {
        // The soldier's gun hangs directly on the unit, and an Animator is added after its move
        // component.
        GameObject a = waves.soldier = Unit<ParamSoldier, AttackerAI, EnemySoldierHealth>("Soldier", "Attacker", Ammo("SoldierBullet", 60, 30), explosion);
        Move<EnemySoldierMove>(a).AddComponent<Animator>();
        Gun<Shoting>(a, a);
        a = waves.jeepMG = Unit<ParamJeepMG, AttackerAI, JeepMGHealth>("JeepMG", "Attacker", Ammo("JeepBullet", 80, 40), explosion);
        Gun<Shoting>(Move<JeepMGMove>(a), a);
        // Move returns the unit itself, so Launcher sees parent equal to unit and creates a
        // Launcher child for the NURS rockets.
        a = waves.jeepNURS = Unit<ParamJeepNURS, AttackerAI, JeepMGHealth>("JeepNURS", "Attacker", Ammo("NursAmmo", 300, 45), explosion);
        Launcher<RocketLauncher>(Move<JeepNURSMove>(a), a, nurs);
        a = waves.hammer = Unit<ParamHammer, AttackerAI, HammerHealth>("Hammer", "Attacker", Ammo("HammerBullet", 90, 40), explosion);
        Gun<Shoting>(Turret(Move<HammerMove>(a)), a);
        a = waves.law25 = Unit<ParamLaw25, AttackerAI, Law25Health>("LAV25", "Attacker", Ammo("LAV25Bullet", 120, 45), explosion);
        Gun<Shoting>(Turret(Move<Law25Move>(a)), a);
        a = waves.m2bradley = Unit<ParamM2Bradley, AttackerAI, M2BradleyHealth>("M2Bradley", "Attacker", Ammo("BradleyBullet", 140, 50), explosion);
        Gun<Shoting>(Turret(Move<M2BradleyMove>(a)), a);
        // Tank shells carry the explosion prefab in their Ammo, unlike the bullets above. Their
        // explosion radius keeps Ammo's default of 0.
        a = waves.t72 = Unit<ParamT72, AttackerAI, T72Health>("T72", "Attacker", Ammo("T72Shell", 600, 60, 0, explosion), explosion);
        Gun<Shoting>(Barrel(Turret(Move<T72Move>(a)), a), a);
        a = waves.abrams = Unit<ParamAbrams, AttackerAI, AbramsHealth>("Abrams", "Attacker", Ammo("AbramsShell", 700, 65, 0, explosion), explosion);
        Gun<Shoting>(Barrel(Turret(Move<AbramsMove>(a)), a), a);
        a = waves.leopard = Unit<ParamLeopard, AttackerAI, LeopardHealth>("Leopard", "Attacker", Ammo("LeopardShell", 700, 65, 0, explosion), explosion);
        Gun<Shoting>(Barrel(Turret(Move<LeopardMove>(a)), a), a);
        // The Apache's gun ammo reaches 120. Its rocket pod gets separate parameters with 65
        // range, and the launcher component sits on a Launcher child but fires from the pod's
        // transform.
        a = waves.apache = Unit<ParamApache, AttackerAI, ApacheHealth>("Apache", "Attacker", Ammo("ApacheBullet", 120, 120), explosion);
        Gun<ShotingMissileApache>(Move<ApacheMove>(a), a);
        GameObject pod = Obj("RocketPod", a);
        ApacheRocketLaunch launch = Launcher<ApacheRocketLaunch>(a, a, rocket, Params<ParamApacheRocketLauncher>(pod, Ammo("ApacheRocketAmmo", 300, 65)));
        launch.launcher = pod.transform;
        Rotors(a);
    }

    /// <summary>
    /// Each defender is built through Defender, which also registers it in Resources under its
    /// name.
    /// </summary>
    private static void Defenders(GameObject explosion, GameObject rocket, GameObject small, GameObject big, GameObject flight)
    {
        GameObject d = Defender<ParamSoldierInTrenches, SoldierInTrenchesHealth>("SoldierInGround", Ammo("TrenchBullet", 150, 45), small, explosion);
        Gun<Shoting>(d, d);
        d = Defender<ParametersDOT, DOT_Health>("Bronekolpak", Ammo("DOTBullet", 180, 50), small, explosion);
        Gun<Shoting>(d, d);

        // The checkpoint has a main gunner plus machine gunner, sniper and bomber children, each
        // with its own parameters and ammo. The sniper, bomber and Bloki start inactive, leaving
        // the machine gunner and Meshki active.
        d = Defender<ParametersCheckPoint, CheckPointHealth>("BlockPost", Ammo("CheckPointBullet", 150, 45), small, explosion);
        ParametersCheckPoint checkPoint = d.GetComponent<ParametersCheckPoint>();
        checkPoint.gunner = Gun<Shoting>(d, d).gameObject;
        checkPoint.machineGunner = Gunner<ParametersChPMachinGunner>(d, "MachineGunner", Ammo("MachineGunBullet", 150, 50));
        checkPoint.sniper = Gunner<ParametersChPSniper>(d, "Sniper", Ammo("SniperBullet", 600, 90));
        // The grenade has 0 minimum range and carries the explosion prefab with radius 6.
        checkPoint.bomber = Gunner<ParametersChPBomber>(d, "Bomber", Ammo("Grenade", 600, 30, 0, explosion, 6));
        checkPoint.paramMachinGunner = checkPoint.machineGunner.GetComponent<UnitParameters>();
        checkPoint.paramSniper = checkPoint.sniper.GetComponent<UnitParameters>();
        checkPoint.paramBomber = checkPoint.bomber.GetComponent<UnitParameters>();
        checkPoint.meshki = Obj("Meshki", d);
        checkPoint.bloki = Obj("Bloki", d);
        checkPoint.sniper.SetActive(false);
        checkPoint.bomber.SetActive(false);
        checkPoint.bloki.SetActive(false);

        // The BTR (with its VPK) and the Mi-24 go for flying units first: from any platform their
        // 750 reaches the Apache at its 700 ceiling, and the VPK's rockets are fast enough to climb there.
        d = Defender<ParametersBTR, BTR_Health>("BTR", Ammo("BTRBullet", 200, 750), big, explosion);
        ParametersBTR btr = d.GetComponent<ParametersBTR>();
        btr.btr70 = Obj("btr70", d);
        btr.vpk7829 = Obj("vpk7829", d);
        Gun<Shoting>(Turret(d), d);
        // The VPK launcher hangs under vpk7829, which starts inactive below. Its missile uses the
        // BTR's AI but its own parameters and ammo.
        GameObject vpk = Obj("VPKLauncher", btr.vpk7829);
        ShotingMissile missile = vpk.AddComponent<ShotingMissile>();
        missile.baseAI = d.GetComponent<BaseAI>();
        missile.param = Params<ParamVPK7829rocket>(vpk, Ammo("VPKAmmo", 800, 750));
        // The VPK rocket is a ballistic prefab with 1200 damage, explosion radius 8 and speed 150.
        missile.param.ammoGO = Ballistic("VPKRocket", explosion, 1200, 8, 150);
        btr.vpk7829.SetActive(false);

        // The T90 shell has 110 range and explosion radius 8. The T90 also gets a Meshki child
        // linked in its parameters.
        d = Defender<ParametersTankT90, T90Health>("TankT90", Ammo("T90Shell", 1500, 110, 0, explosion, 8), big, explosion);
        d.GetComponent<ParametersTankT90>().meshki = Obj("Meshki", d);
        Gun<Shoting>(Barrel(Turret(d), d), d);
        d = Defender<ParametersT14Armata, T14ArmataHealth>("TankT14_Armata", Ammo("T14Shell", 2000, 130, 0, explosion, 8), big, explosion);
        Gun<Shoting>(Barrel(Turret(d), d), d);

        // TOS ammo will not fire closer than 20 or farther than 150. The Launcher child is pitched
        // by TOS1A_RotateVertical, and because that child is passed as the parent, the rocket
        // launcher component goes on it instead of on a new child.
        d = Defender<ParametersTOS1A, TOS1A_Health>("TOS_1A", Ammo("TOSAmmo", 600, 150, 20), big, explosion);
        GameObject launcher = Obj("Launcher", d);
        TOS1A_RotateVertical pitch = launcher.AddComponent<TOS1A_RotateVertical>();
        pitch.baseBody = d.transform;
        pitch.param = d.GetComponent<UnitParameters>();
        Launcher<TOS1A_RocketLauncher>(launcher, d, Ballistic("BalisticRocket", explosion, 1000, 10, 40));

        // The Mi24 is the only defender placed on the flight platform, and it is the only one with
        // a move component.
        d = Defender<ParamMi24, Mi24Health>("Mi24", Ammo("Mi24Bullet", 180, 750), flight, explosion);
        Gun<Shoting>(Move<Mi24Move>(d), d);
        GameObject pod = Obj("RocketPod", d);
        Launcher<Mi24RocketLauncher>(d, d, rocket, Params<ParamMi24RocketLauncher>(pod, Ammo("Mi24RocketAmmo", 300, 65))).launcher = pod.transform;
        Rotors(d);
    }

    /// <summary>
    /// Every object defaults to the "Untagged" tag and the origin. The parent is attached after the
    /// position is set.
    /// </summary>
    private static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", Vector3 position = default)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.position = position;
        if (parent != null)
            go.transform.parent = parent.transform;
        return go;
    }

    // A trigger column, tall enough for a helicopter at the Apache's 700 ceiling to pass through it.
    private static void Trigger(GameObject go, float radius)
    {
        // The HQ uses radius 6 and the spawn points radius 3. All of them share the 1500 height.
        CapsuleCollider trigger = go.AddComponent<CapsuleCollider>();
        trigger.isTrigger = true;
        trigger.radius = radius;
        trigger.height = 1500;
    }

    private static Text Label(string name, GameObject parent)
    {
        return Obj(name, parent).AddComponent<Text>();
    }

    /// <summary>
    /// A prefab is built like any object and then passed to Engine.MakeAsset. The same object is
    /// returned.
    /// </summary>
    private static GameObject Prefab(string name, string tag = "Untagged")
    {
        GameObject go = Obj(name, null, tag);
        Engine.MakeAsset(go);
        return go;
    }

    private static void Reserch()
    {
        // This root is tagged UIReserch and holds both the research dictionary and the research
        // points.
        GameObject reserch = Obj("UIReserch", null, "UIReserch");
        reserch.AddComponent<ReserchDictionary>();
        reserch.AddComponent<ReserchPoint>();
    }

    private static void Place(GameObject prefab, string name, params Vector3[] positions)
    {
        // Each copy gets identity rotation and a 1-based name, such as BigPlatform1 to
        // BigPlatform3.
        for (int i = 0; i < positions.Length; i++)
            UnityEngine.Object.Instantiate(prefab, positions[i], Quaternion.identity).name = name + (i + 1);
    }

    /// <summary>
    /// By default there is no minimum range, no explosion and radius 0. For example,
    /// Ammo("TOSAmmo", 600, 150, 20) gives damage 600, range 20 to 150, and no explosion.
    /// </summary>
    private static GameObject Ammo(string name, float damage, float range, float minRange = 0, GameObject explosion = null, float radius = 0)
    {
        Ammo ammo = Prefab(name).AddComponent<Ammo>();
        ammo.damage = damage;
        ammo.maxShootingRange = range;
        ammo.minShootingRange = minRange;
        ammo.explosion = explosion;
        ammo.explosionRadius = radius;
        return ammo.gameObject;
    }

    /// <summary>
    /// Both the ammo prefab and its Ammo component are stored. The prefab is expected to come from
    /// Ammo, so it carries that component.
    /// </summary>
    private static T Params<T>(GameObject go, GameObject ammo) where T : UnitParameters, new()
    {
        T param = go.AddComponent<T>();
        param.ammoGO = ammo;
        param.ammo = ammo.GetComponent<Ammo>();
        return param;
    }

    /// <summary>
    /// Rockets get a Smoke child with a ParticleEmitter and a Light child. Damage and radius are
    /// set per prefab.
    /// </summary>
    private static GameObject Rocket<T>(string name, GameObject explosion, int damage, float radius) where T : Rocket, new()
    {
        T rocket = Prefab(name).AddComponent<T>();
        rocket.explosion = explosion;
        rocket.damage = damage;
        rocket.explosionRadius = radius;
        rocket.Smoke = Obj("Smoke", rocket.gameObject).transform;
        rocket.Smoke.gameObject.AddComponent<ParticleEmitter>();
        Obj("Light", rocket.gameObject).AddComponent<Light>();
        return rocket.gameObject;
    }

    private static GameObject Ballistic(string name, GameObject explosion, float damage, float radius, float speed)
    {
        // Ballistic rockets also get a Rigidbody. Their rotation speed and scatter are fixed at 3,
        // while damage, radius and speed vary per prefab.
        BalisticRocketKinematic rocket = Prefab(name).AddComponent<BalisticRocketKinematic>();
        rocket.gameObject.AddComponent<Rigidbody>();
        rocket.explosion = explosion;
        rocket.damage = damage;
        rocket.explosionRadius = radius;
        rocket.speed = speed;
        rocket.rotationSpeeed = 3;
        rocket.scater = 3;
        rocket.smoke = Obj("Smoke", rocket.gameObject).transform;
        rocket.smoke.gameObject.AddComponent<ParticleEmitter>();
        rocket.fireLight = Obj("Light", rocket.gameObject).AddComponent<Light>();
        return rocket.gameObject;
    }

    private static GameObject Platform<TAI, THealth>(string name) where TAI : BaseAI, new() where THealth : UnitHealth, new()
    {
        // A platform prefab has an AI, a health component and a renderer, but no parameters or
        // collider.
        GameObject platform = Prefab(name);
        platform.AddComponent<TAI>();
        platform.AddComponent<THealth>();
        platform.AddComponent<Renderer>();
        return platform;
    }

    private static void HealthBar(UnitHealth health, UnitParameters param)
    {
        // The bar is a Canvas child with a Slider grandchild, and it is linked to the unit's
        // parameters.
        health.param = param;
        health.healthBar = Obj("HealthBar", health.gameObject).AddComponent<Canvas>();
        health.healthSlider = Obj("HealthSlider", health.healthBar.gameObject).AddComponent<Slider>();
    }

    // A unit: parameters, AI before health (so Start finds the statistics), health bar, collider.
    private static GameObject Unit<TParam, TAI, THealth>(string name, string tag, GameObject ammo, GameObject explosion)
        where TParam : UnitParameters, new() where TAI : BaseAI, new() where THealth : UnitHealth, new()
    {
        GameObject go = Prefab(name, tag);
        TParam param = Params<TParam>(go, ammo);
        param.reloadCanvas = Obj("ReloadBar", go).AddComponent<Canvas>();
        param.reloadSlider = Obj("ReloadSlider", param.reloadCanvas.gameObject).AddComponent<Slider>();
        TAI ai = go.AddComponent<TAI>();
        ai.param = param;
        // Each unit's sprite is a blank one named after the unit.
        ai.unitImage = new Sprite { name = name };
        THealth health = go.AddComponent<THealth>();
        HealthBar(health, param);
        // The explosion is set through reflection only when the health type has a public field
        // named "explosion". Otherwise GetField returns null and nothing is set.
        typeof(THealth).GetField("explosion")?.SetValue(health, explosion);
        go.AddComponent<CapsuleCollider>().radius = 2;
        go.AddComponent<AudioSource>();
        go.AddComponent<Renderer>();
        return go;
    }

    private static GameObject Defender<TParam, THealth>(string name, GameObject ammo, GameObject platform, GameObject explosion)
        where TParam : UnitParameters, new() where THealth : UnitHealth, new()
    {
        // Defenders are units with DefenderAI and the "Defender" tag. The platform prefab is
        // stored as their fundamentObject, and a Projector child is added.
        GameObject go = Unit<TParam, DefenderAI, THealth>(name, "Defender", ammo, explosion);
        DefenderAI ai = go.GetComponent<DefenderAI>();
        ai.fundamentObject = platform;
        ai.projector = Obj("Projector", go).AddComponent<Projector>();
        // The Resources key is the defenders path plus the unit name, for example the path
        // followed by "BTR".
        Resources.Add(GameRTD.RES_PATH_DEFENDERS + name, go);
        return go;
    }

    private static GameObject Move<T>(GameObject unit) where T : UnitMove, new()
    {
        // Move returns the unit itself, so its result can be passed straight to Turret, Gun or
        // Launcher.
        unit.AddComponent<NavMeshAgent>();
        unit.AddComponent<T>();
        return unit;
    }

    private static GameObject Turret(GameObject unit)
    {
        // Turret returns the new child, so a Barrel or Gun built from its result nests under it.
        // The turret still reads the unit's transform and parameters.
        RotateHorizontal turret = Obj("Turret", unit).AddComponent<RotateHorizontal>();
        turret.baseBody = unit.transform;
        turret.param = unit.GetComponent<UnitParameters>();
        return turret.gameObject;
    }

    private static GameObject Barrel(GameObject turret, GameObject unit)
    {
        RotateVertical barrel = Obj("Barrel", turret).AddComponent<RotateVertical>();
        barrel.baseBody = unit.transform;
        barrel.param = unit.GetComponent<UnitParameters>();
        return barrel.gameObject;
    }

    private static T Gun<T>(GameObject parent, GameObject unit) where T : Shot, new()
    {
        // The gun hangs under any parent but always takes its AI and parameters from the unit, so
        // a gun under a Barrel still uses the tank's settings.
        GameObject gun = Obj("Gun", parent);
        gun.AddComponent<AudioSource>();
        gun.AddComponent<Light>();
        T shot = gun.AddComponent<T>();
        shot.baseAI = unit.GetComponent<BaseAI>();
        shot.param = unit.GetComponent<UnitParameters>();
        return shot;
    }

    private static GameObject Gunner<TParam>(GameObject unit, string name, GameObject ammo) where TParam : UnitParameters, new()
    {
        // A gunner shares the unit's AI but holds its own parameters and ammo on its child object.
        GameObject gunner = Obj(name, unit);
        Shoting shot = gunner.AddComponent<Shoting>();
        shot.baseAI = unit.GetComponent<BaseAI>();
        shot.param = Params<TParam>(gunner, ammo);
        return gunner;
    }

    private static T Launcher<T>(GameObject parent, GameObject unit, GameObject rocket, UnitParameters param = null) where T : RocketLauncher, new()
    {
        // When parent is the unit, a Launcher child is created. Otherwise the component goes on
        // the given parent. A null param falls back to the unit's parameters.
        GameObject go = parent == unit ? Obj("Launcher", unit) : parent;
        go.AddComponent<AudioSource>();
        T launcher = go.AddComponent<T>();
        launcher.baseAI = unit.GetComponent<BaseAI>();
        launcher.param = param ?? unit.GetComponent<UnitParameters>();
        launcher.rocket = rocket;
        return launcher;
    }

    private static void Rotors(GameObject unit)
    {
        // Two rotor children are added, one set to the main screw type and one to the rear.
        Obj("MainRotor", unit).AddComponent<RotationScrew>().screwType = RotationScrew.ScrewType.mainScrew;
        Obj("RearRotor", unit).AddComponent<RotationScrew>().screwType = RotationScrew.ScrewType.rearScrew;
    }
}
