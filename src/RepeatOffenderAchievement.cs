using UnityEngine;
using System;

public class RepeatOffenderAchievement : MonoBehaviour
{
    /// <summary>
    /// The first day the user ever ran the game
    /// </summary>
    DateTime launchDay;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Checks to see if the onWillTickachievement
    /// has been passed then ticks accordingly
    /// </summary>
    void CheckAchievement()
    {
    }

    /// <summary>
    /// Pausing the application shouldn't count towards an extra day played
    /// so this adds 24 hours to provide 'padding' when the application is paused
    /// </summary>
    /// <param name="paused"></param>
    void OnApplicationPause(bool paused)
    {
    }

    /// <summary>
    /// Pausing the application shouldn't count towards an extra day played
    /// so this adds 24 hours to provide 'padding' when the application is paused
    /// </summary>
    /// <param name="focus"></param>
    void OnApplicationFocus(bool focus)
    {
    }
}
