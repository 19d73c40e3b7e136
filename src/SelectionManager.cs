using UnityEngine;

/// <summary>
/// Хранит объект (платформу или юнит), выбранный игроком кликом.
/// </summary>
public static class SelectionManager
{
    private static GameObject activeSelection;

    public static GameObject ActiveSelection
    {
        get { return activeSelection; }
    }

    // null снимает выбор
    public static void Select(GameObject selected)
    {
        activeSelection = selected;
    }

    public static bool IsSelected(GameObject go)
    {
        return go != null && activeSelection == go;
    }
}
