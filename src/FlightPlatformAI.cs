/*
 * Names the helicopter platform and sets its unit type after base Start; the empty Update runs
 * nothing per frame.
 */
using UnityEngine;

public class FlightPlatformAI : BaseAI //создание платформт для вертолетов
{
    override public void Start()
    {
        base.Start();

        unitName = "Вертолетная площадка";
        unitType = GameRTD.UnitType.FlightPlatform;
    }

    override protected void Update()
    {

    }
}
