// Test helper: loads the example host's scenes and drives them as the user does (buttons, clicks,
// keys, frames of 0.02 s).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every helper acts on the shared Engine and static game state directly, and time only ever
/// advances in whole engine frames.
/// </summary>
public static class Game
{
    /// <summary>
    /// Resets the static state an earlier test may have changed: prefs unless keepPrefs, UI
    /// culture, the random seed (fixed at 1 so runs repeat), money, multiplier, level, selection
    /// and time scale. The builder is installed before LoadScene, then one frame runs. This shared
    /// static state is why the assembly turns off parallel tests.
    /// </summary>
    public static void Load(int scene, bool keepPrefs = false, string culture = "en-US")
    {
        if (!keepPrefs)
            PlayerPrefs.DeleteAll();
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
        UnityEngine.Random.InitState(1);
        GameRTD.PlayerMoney = GameRTD.GetDefPlayerMoney;
        GameRTD.SkillLevelMultipler = 1;
        GameRTD.CurrentLevel = scene;
        SelectionManager.Select(null);
        Time.timeScale = 1;
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    // The mission starts paused: its start button lets time run.
    public static void Start() => Press(() => Get<StartSpawnManager>("StartSpawn").StartSpawn());

    public static void Run(float seconds)
    {
        // Frames are 0.02 s each and the count is rounded, so Run(9.8f) gives 490 frames,
        // Run(0.1f) gives 5, and anything under 0.01 s gives none.
        for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
            Engine.Frame();
    }

    /// <summary>
    /// The action runs inside one 0.02 s frame, not between frames.
    /// </summary>
    public static void Press(Action button) => Engine.Frame(0.02f, button);

    public static void Click(string name) => Press(() => Engine.SendMessage(Find(name), "OnMouseDown"));

    public static void Key(KeyCode key)
    {
        // The key is registered before the frame, so that frame's update sees it.
        Engine.PressKey(key);
        Engine.Frame();
    }

    /// <summary>
    /// First throws when no object has the name; with duplicates the earliest in AllObjects wins.
    /// </summary>
    public static GameObject Find(string name) => Engine.AllObjects.First(g => g.name == name);

    public static List<GameObject> All(string name) => Engine.AllObjects.Where(g => g.name == name).ToList();

    public static T Get<T>(string name) => Find(name).GetComponent<T>();

    public static string Text(string name) => Get<Text>(name).text;

    public static newUIManager UI => Get<newUIManager>("UI");

    public static StatisticsTD Stats => Get<StatisticsTD>("GameRTD");

    public static ManagerWaves Waves => Get<ManagerWaves>("ManagerWaves");

    public static UnitHealth Base => Get<UnitHealth>("PointBase");

    public static GameObject Defender(string name) => (GameObject)Resources.Load(GameRTD.RES_PATH_DEFENDERS + name);

    public static GameObject Spawn(GameObject prefab, float x, float z)
        => UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity);

    // Selects a platform and presses one of its build buttons; returns what is selected after.
    public static GameObject Build(string platform, Action<newUIManager> button)
    {
        Click(platform);
        Press(() => button(UI));
        return SelectionManager.ActiveSelection;
    }

    // A child by its path of names, as "Turret/Barrel".
    public static Transform Child(GameObject unit, string path)
    {
        Transform t = unit.transform;
        // Each segment matches a direct child of the previous one only; a missing segment makes
        // First throw.
        foreach (string name in path.Split('/'))
            t = Enumerable.Range(0, t.childCount).Select(t.GetChild).First(c => c.gameObject.name == name);
        return t;
    }

    /// <summary>
    /// SetDamage gets the negated amount, so Damage(unit, 250) passes -250; int.MaxValue negates to
    /// -2147483647 without overflow.
    /// </summary>
    public static void Damage(GameObject unit, int damage) => ((IBaseHealth)unit.GetComponent<UnitHealth>()).SetDamage(-damage);
}
