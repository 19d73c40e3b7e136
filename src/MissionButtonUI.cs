using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Описывает функционал кнопки быстрого взаимодействия с уровнем.
/// </summary>
public class MissionButtonUI : MonoBehaviour {

    private bool isLockedMission;  //Описывает закрытость задания

    public int loadLeveId; // id уровня, загружаемого в игру

    public Image imageLock;
    public GameObject panelMainMenu;
    public GameObject panelChangeSkillLevel;

    void Start()
    {
        ShowImageLock();
    }

    void Update()
    {

        ShowImageLock();
    }
    // - скрывает/показывает замочек на иконке
    private void ShowImageLock()
    {
        // A mission is unlocked when its id is no higher than GameRTD.OpeningGameLevel. It is
        // checked every frame so the lock follows progress.
        if (GameRTD.OpeningGameLevel >= loadLeveId)
        {
            isLockedMission = false;
            imageLock.enabled = false;
        }
        else
        {
            isLockedMission = true;
            imageLock.enabled = true;
        }
    }

    public void ShowMission()
    {
        if (!isLockedMission)
        {
            panelChangeSkillLevel.SetActive(true);
            // Only the selection is stored; the level loads after a difficulty is picked.
            GameRTD.CurrentLevel = loadLeveId;

        }
        else
        {
            // For a locked mission it only plays the refusal sound.
            panelMainMenu.GetComponent<MainMenuUI>().PlayAudioFromClickNoBtn();
        }
    }

    /// <summary>
    /// Ссылает на гугл плей-маркет
    /// </summary>
    public void ShowGooglePlayMarket()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.td");
    }
}
