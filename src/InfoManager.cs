/*
 * Shows the text and image info panels only while SelectionManager has an active selection,
 * checking every frame. Start hides both panels so they stay off until something is selected.
 */
using UnityEngine;

public class InfoManager : MonoBehaviour
{

    public GameObject panelInfoText;
    public GameObject panelinfoImage;

	void Start ()
    {
        panelInfoText.SetActive(false);
        panelinfoImage.SetActive(false);
    }
	
	void Update ()
    {

        if(SelectionManager.ActiveSelection != null)
        {
            panelInfoText.SetActive(true);
            panelinfoImage.SetActive(true);
        }
        else
        { 
            panelInfoText.SetActive(false);
            panelinfoImage.SetActive(false);
        }

    }
}
