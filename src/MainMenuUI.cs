/*
 * Switches the main menu between its panels and plays the button sounds that MissionButtonUI also
 * calls. Awake finds every panel by tag, Start shows the main panel, and each Show method plays
 * the click clip before it activates its own panel and deactivates the others it names.
 */
using UnityEngine;

/// <summary>
/// Описывает функции кнопок главного меню.
/// </summary>
public class MainMenuUI : MonoBehaviour
{

    private GameObject PanelMainMenu;
    private GameObject PanelMissionMenu;
    private GameObject PanelReserchMenu;
    private GameObject PanelLoadMission;
    private GameObject PanelChangeSkillLevel;
    private GameObject PanelOptions;
    private GameObject PanelCredits;

    public AudioSource audioMenu;
    public AudioClip clipBtnClick;
    public AudioClip clipBtnNoClick;

    // Use this for initialization
    void Awake()
    {
        // GameObject.FindGameObjectWithTag only finds active objects, so every panel has to be
        // active when the scene loads; an inactive one would leave its field null and the first
        // SetActive call on it would throw.
        PanelMainMenu = GameObject.FindGameObjectWithTag("UIPanelMainMenu");
        PanelMissionMenu = GameObject.FindGameObjectWithTag("UIPanelMissionMenu");
        PanelReserchMenu = GameObject.FindGameObjectWithTag("UIPanelReserchMenu");
        PanelLoadMission = GameObject.FindGameObjectWithTag("UIPanelLoadMission");
        PanelChangeSkillLevel = GameObject.FindGameObjectWithTag("UIPanelChangeSkillLevel");
        PanelOptions = GameObject.FindGameObjectWithTag("UIPanelOptions");
        PanelCredits = GameObject.FindGameObjectWithTag("UIPanelCredits");

        // Replaces whatever AudioSource was set in the inspector with the one on this GameObject.
        audioMenu = GetComponent<AudioSource>();
    }

    void Start()
    {

        // Hides the panels that were left active for the tag lookup in Awake; it also plays the
        // click clip once as the menu opens.
        ShowPanelMainMenu();
    }

    public void PlayAudioFromClickBtn()
    {
        // Both play methods share one AudioSource, so a new click cuts off a clip that is still
        // playing.
        audioMenu.clip = clipBtnClick;
        audioMenu.Play();
    }

    public void PlayAudioFromClickNoBtn()
    {
        audioMenu.clip = clipBtnNoClick;
        audioMenu.Play();
    }

    public void ShowPanelMainMenu()
    {
        PlayAudioFromClickBtn();
        // A panel that a Show method does not name keeps whatever state it had before the call.
        PanelMissionMenu.SetActive(false);
        PanelReserchMenu.SetActive(false);
        PanelMainMenu.SetActive(true);
        PanelLoadMission.SetActive(false);
        PanelChangeSkillLevel.SetActive(false);
        PanelOptions.SetActive(false);
        PanelCredits.SetActive(false);
    }

    public void ShowPanelMissionMenu()
    {
        PlayAudioFromClickBtn();
        PanelMainMenu.SetActive(false);
        PanelMissionMenu.SetActive(true);
        PanelLoadMission.SetActive(false);
        PanelChangeSkillLevel.SetActive(false);
        PanelOptions.SetActive(false);
        PanelCredits.SetActive(false);
    }

    public void ShowPanelReserchMenu()
    {
        PlayAudioFromClickBtn();
        PanelMainMenu.SetActive(false);
        PanelReserchMenu.SetActive(true);
        PanelLoadMission.SetActive(false);
        PanelChangeSkillLevel.SetActive(false);
        PanelOptions.SetActive(false);
        PanelCredits.SetActive(false);
    }

    public void ShowPanelLoadMission()
    {
        PlayAudioFromClickBtn();
        PanelMainMenu.SetActive(false);
        PanelReserchMenu.SetActive(false);
        PanelLoadMission.SetActive(true);
        PanelChangeSkillLevel.SetActive(false);
        PanelOptions.SetActive(false);
        PanelCredits.SetActive(false);
    }

    public void ShowPanelOptions()
    {
        PlayAudioFromClickBtn();
        PanelMainMenu.SetActive(false);
        PanelReserchMenu.SetActive(false);
        PanelLoadMission.SetActive(false);
        PanelChangeSkillLevel.SetActive(false);
        PanelOptions.SetActive(true);
        PanelCredits.SetActive(false);
    }

    public void ShowPanelCredits()
    {
        PlayAudioFromClickBtn();
        PanelMainMenu.SetActive(false);
        PanelReserchMenu.SetActive(false);
        PanelLoadMission.SetActive(false);
        PanelChangeSkillLevel.SetActive(false);
        PanelOptions.SetActive(false);
        PanelCredits.SetActive(true);
    }

    public void CloseProgram()
    {
        PlayAudioFromClickBtn();
        // Application.Quit has no effect in the editor; it closes only a built player.
        Application.Quit();
    }
}
