/*
 * Names the big platform and sets its unit type after base Start; the empty Update runs nothing
 * per frame.
 */
using UnityEngine;

public class BigPlatformAI : BaseAI //создание большой платформы
{
    override public void Start()
    {
        base.Start();

        unitName = "Большая платформа";
        unitType = GameRTD.UnitType.BigPlatform;
    }

    override protected void Update()
    {

    }
}
