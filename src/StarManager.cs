/*
 * Shows the player's stored research point total once, in Start, with "N0" group separators.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 * Класс занимается показом полученных очков исследований
 */

public class StarManager : MonoBehaviour
{
    private Text starText;

    private ReserchPoint rp;

    void Awake()
    {
        starText = GetComponent<Text>();
    }

    void Start()
    {
        rp = GameObject.FindGameObjectWithTag("UIReserch").GetComponent<ReserchPoint>();
        starText.text = rp.LoadPlayerReserchPoint().ToString("N0");
    }
}
