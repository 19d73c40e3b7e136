using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// apply to btn upgrate in Reserch scene
/// </summary>
public class ReserchButton : MonoBehaviour
{
    /// <summary>
    /// Each purchase adds 5 percentage points to the selected research value.
    /// </summary>
    const float LEVEL_UP_PERCENT = 5f;//каждый апгрейд поднимает значение на 5%

    AudioSource audioBtn;
    public AudioClip audioNormalClick;
    public AudioClip audioBadClick;

    public Text btnText; //текст в кнопке
    public Text playerReserchPointText;//точки исследования игрока (очки карьеры)

    public GameRTD.ReserchType reserchType; //апгрейд/направление  исследования

    private ReserchDictionary rDict; //Ресерч дескшинери взятый в этом объекте

    void Start()
    {
        // Needs objects tagged "UIMainMenu" and "UIReserch" in the scene.
        audioBtn = GameObject.FindGameObjectWithTag("UIMainMenu").GetComponent<AudioSource>();
        rDict = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchDictionary>();


    }
    void Update()
    {
        // Refreshed every frame so that changes made elsewhere, such as Reset, show up.
        UpdateBtnText();
        UpdatePlayerReserchPointText();
    }

    public void LevelUp()
    {
        // A false result means there were too few points; it plays the failure sound.
        if (rDict.LevelUp(reserchType, LEVEL_UP_PERCENT)) 
        {
            audioBtn.clip = audioNormalClick;
        }
        else
        {
            audioBtn.clip = audioBadClick;
        }
        audioBtn.Play();
        // Refreshed straight away so the new value shows on this frame.
        UpdateBtnText();// вызываем после уровня апа чтобы наверняка увидеть изменение
        UpdatePlayerReserchPointText();
    }

    public void Reset() {
        rDict.Reset();
    }

    private void UpdateBtnText()
    {

        if (btnText != null)
        {
            btnText.text = String.Format("+{0}%", rDict.GetReserchValue(reserchType));
        }
    }

    private void UpdatePlayerReserchPointText()
    {

        // The component is looked up again on every call.
        ReserchPoint rp = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchPoint>();
        playerReserchPointText.text = rp.LoadPlayerReserchPoint().ToString();

    }

}
