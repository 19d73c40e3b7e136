/*
 * Sets the exit, restart and back labels once at start from the game's language setting; any
 * language other than the two handled cases leaves the labels unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelExitRestartLngManager : MonoBehaviour {

    public Text txtExit, txtRestart, txtBack;

	void Start () {
        switch (GameRTD.GetLanguageGame())
        {
            case GameRTD.Language.Eng:
                txtExit.text = "EXIT";
                txtRestart.text = "RESTART";
                txtBack.text = "BACK";
                break;

            case GameRTD.Language.Rus:
                txtExit.text = "ВЫХОД";
                txtRestart.text = "ПЕРЕЗАПУСТИТЬ";
                txtBack.text = "НАЗАД";
                break;
        }
	}
	
	void Update () {
	
	}

}
