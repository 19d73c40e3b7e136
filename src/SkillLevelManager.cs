/*
 * Stores the difficulty multiplier chosen by skillLevel in GameRTD and loads the mission scene
 * picked earlier in GameRTD.CurrentLevel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillLevelManager : MonoBehaviour
{
    public enum SkillLevel { easy,normal,hard}

    const string DEFAULTH_MULTIPLER = "MQ==";//1.00
    const string MULTIPLER = "MC4yNQ=="; //0.25

    public GameObject panelLoadMission;
    public SkillLevel skillLevel;

    Dictionary<SkillLevel, double> levelMultipler;
    void Awake ()
    {
        // Normal uses the decoded default value; easy subtracts the decoded offset from it and
        // hard adds it, so the three levels differ by the same step.
        levelMultipler = new Dictionary<SkillLevel, double>
        {
            {SkillLevel.easy, DefaultMultipler-Multipler },
            {SkillLevel.normal, DefaultMultipler },
            { SkillLevel.hard, DefaultMultipler+Multipler } 
        };
    }

    private double DefaultMultipler
    {
        get
        {
            return Convert.ToDouble(Common.bSF.Decode(DEFAULTH_MULTIPLER));
        }
    }
    private double Multipler
    {
        get
        {
            return Convert.ToDouble(Common.bSF.Decode(MULTIPLER));
        }
    }
    public void ShowMission()
    {
        GameRTD.SkillLevelMultipler = levelMultipler[skillLevel];
        panelLoadMission.SetActive(true);
        // Runs after the multiplier is stored, so the loaded scene can read it.
        Application.LoadLevel(GameRTD.CurrentLevel);
    }
      
}
