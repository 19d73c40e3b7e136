using UnityEngine;

/// <summary>
/// Кнопка запуска миссии на карте мира
/// </summary>
public class PlayMissionButtonUI : MonoBehaviour
{
    private int levelId;

    public int SetLevelId
    {
        set
        {
            levelId = value;
        }
    }

    /// <summary>
    /// CurrentLevel is set before the load so the restart button and the research-point save can
    /// later reuse the same scene index.
    /// </summary>
    public void PlayLevel()
    {
        GameRTD.CurrentLevel = levelId; //указатель на текущий игровой уровень
        Application.LoadLevel(levelId);
    }
}
