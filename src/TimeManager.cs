/*
 * Pauses and resumes the game by setting Unity's time scale to 0 or 1.
 */
using UnityEngine;

public class TimeManager : SingletonNoMono<TimeManager>
{
    public void GamePause()
    {
        Time.timeScale = 0f;
    }

    public void GameResume()
    {
        Time.timeScale = 1f;
    }
}
