/*
 * Names the small platform and sets its unit type after base Start; the empty Update runs nothing
 * per frame.
 */
using UnityEngine;

public class SmallPlatformAI : BaseAI //создание платформы
{
    override public void Start()
    {
        base.Start();

        unitName = "Платформа";
        unitType = GameRTD.UnitType.SmallPlatform;
    }

    override protected void Update()
    {

    }
}
