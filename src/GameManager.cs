using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the level's countdown. StopTimer pauses it and StartTimer resumes it; it ends with the
/// level-complete panel, or with the level-failed panel when the time runs out.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    // The level's countdown is on; the level setups set it.
    public static bool isTimerActive;
    public float time;
    public Button pn_mission;
    public GameObject levelCompletePanel;
    public GameObject levelFailedPanel;
    // The pause is kept apart from isTimerActive, which BoxCanves sets again right after StopTimer.
    bool isPaused;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (!isTimerActive || isPaused)
            return;
        time -= Time.deltaTime;
        if (time <= 0)
        {
            time = 0;
            isTimerActive = false;
            levelFailedPanel.SetActive(true);
        }
    }

    public void StopTimer()
    {
        isPaused = true;
    }

    public void StartTimer()
    {
        isPaused = false;
    }

    public void LevelComplete()
    {
        isTimerActive = false;
        levelCompletePanel.SetActive(true);
    }
}
