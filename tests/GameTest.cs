using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Each test starts as a new player would: a fresh player loop, the publisher's switches as shipped, an empty
/// save, and what the game prints kept in Output.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter Output = new StringWriter();
    private readonly TextWriter mConsole = Console.Out;

    protected GameTest()
    {
        Console.SetOut(Output);
        AndroidJavaObject.Reset();
        DataCenter.Instance.PlayerData = new PlayerData();
    }

    // The Unity player starting the first scene, whose UI camera holds GameStart.
    protected static void Launch()
    {
        Player.Reset();
        new GameObject("GameStart").AddComponent<GameStart>();
        Player.Frame();
    }

    protected static PlayerData Data { get { return DataCenter.Instance.PlayerData; } }

    protected static T Page<T>() where T : UIBoxBase
    {
        return GameStateManager.Instance.pCurrentGS.GetUIPage<T>();
    }

    protected static bool Shows(string path)
    {
        return GameObject.Find(path) != null;
    }

    public void Dispose()
    {
        Console.SetOut(mConsole);
    }
}
