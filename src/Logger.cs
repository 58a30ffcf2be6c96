/*
 * Writes a message to Unity's log through Debug.Log.
 */
using UnityEngine;

public static class Logger
{
    public static void Log(string msg)
    {
        Debug.Log(msg);
    }
}
