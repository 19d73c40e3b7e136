/*
 * Each frame, shows the sprite from the selected object's BaseAI.unitImage in the attached Image,
 * and hides the Image when nothing is selected. Any selectable object must therefore carry a
 * BaseAI component.
 */
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Менеджер для отображения изображения юнита на панели меню
/// </summary>
public class ImageUnitManager : MonoBehaviour
{
    private Image image;


    void Awake()
    {
        image = GetComponent<Image>();
    }

    void Update()
    {
        if(SelectionManager.ActiveSelection != null)
        {
            image.enabled = true;
            image.sprite = SelectionManager.ActiveSelection.GetComponent<BaseAI>().unitImage;
        }
        else
        {
            image.enabled = false;
        }
        
    }

}
