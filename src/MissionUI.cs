using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the mission text that the mission dialog hides.
/// </summary>
public class MissionUI : MonoBehaviour
{
    public static MissionUI instance;
    public Text txtMission;

    void Awake()
    {
        instance = this;
    }
}
