// Test helper: loads the example host's scenes and drives them as the user does.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    public static void Load(int scene, int seed = 1)
    {
        UnityEngine.Random.InitState(seed);
        Time.timeScale = 1;
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    public static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
            Engine.Frame();
    }

    public static void Press(Action button) => Engine.Frame(0.02f, button);

    public static GameObject Find(string name) => Engine.AllObjects.First(g => g.name == name);

    public static T Get<T>(string name) => Find(name).GetComponent<T>();
}
