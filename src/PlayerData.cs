/*
 * Holds the player's progress and writes all of it to one JSON save through SaveConfigData. Every
 * field is saved as it stands because DataCenter's options include fields, but the camera
 * transform is ignored. Helpers check and set the daily flags, clear those flags in two groups,
 * and add to prop counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

/// <summary>
/// The player's progress, saved as JSON in persistentDataPath/PlayerData.json. DailyState holds the
/// sign-in flags 0 to 8.
/// </summary>
public class PlayerData
{
    public static string SavePath { get { return Path.Combine(Application.persistentDataPath, "PlayerData.json"); } }

    [JsonIgnore]
    public Transform UICameraTrans;
    public List<int> GameModeState = new List<int>();
    public int GameDay;
    public int GameYear;
    public int LandGameDay;
    public int LandGameYear;
    public bool[] DailyState = new bool[9];
    public int[] DailyNum = new int[0];
    public List<int> DailyTaskDone = new List<int>();
    public Dictionary<int, int> Props = new Dictionary<int, int>();
    public DateTime WOSilentTime;
    public int Random_Act = 1;
    public int DropC_Act;
    public bool GuideFinish;

    public bool GameModeStateCheck(int mode)
    {
        return GameModeState.Contains(mode);
    }

    public bool DailyStateCheck(int flag)
    {
        return DailyState[flag];
    }

    public void DailyStateAdd(int flag)
    {
        DailyState[flag] = true;
    }

    public void DailyFlagClean()
    {
        DailyState[8] = false;
    }

    public void DailySevenClean()
    {
        // Clears flags 0 to 7 but leaves flag 8, which only DailyFlagClean clears.
        for (int i = 0; i < 8; i++)
            DailyState[i] = false;
    }

    public void DailyTasksClean()
    {
        DailyTaskDone.Clear();
    }

    public void AllAdd(int id, int count)
    {
        // A missing id reads as 0, so AllAdd(2, 5) with no entry stores 5, and a negative count
        // subtracts.
        int have;
        Props.TryGetValue(id, out have);
        Props[id] = have + count;
    }

    public void SaveConfigData()
    {
        File.WriteAllText(SavePath, JsonSerializer.Serialize(this, DataCenter.JsonOptions));
    }
}
