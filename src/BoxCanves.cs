/*
 * Opens a dialogue panel when the player's car enters this trigger. The car chosen in Start is
 * frozen, the dialogue sprites are swapped, the mission text is hidden and the game timer is
 * stopped. btnClosePanels hands control back and hides the panel again.
 */
using UnityEngine;
using UnityEngine.UI;


public class BoxCanves : MonoBehaviour
{
    public static BoxCanves instance;
    public Image CartoonImage;
    public Image dialogeBackground;
    public Sprite cartoonsprite;
    public GameObject panel;
    public Sprite othersprite;
    public Sprite othersprite2;
    public GameObject cube;
    public GameObject Carplayer;
    public GameObject PlayerObject;
    public Image dialougetxt;
    public void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        // The vehicle is the PlayerObject child at the shared index; GetChild throws if no such
        // child exists.
        Carplayer = PlayerObject.transform.GetChild(goTomenu.characterIndex).gameObject;
    }

    private void OnTriggerEnter(Collider col)
    {
        Debug.Log("Catoon Enter");

        if (col.CompareTag("Player"))
        {
            Debug.Log("Enter in method");
            MissionUI.instance.txtMission.enabled = false;
            Carplayer.GetComponent<RCC_CarControllerV3>().canControl = false;
            CartoonImage.sprite = cartoonsprite;
            cube.SetActive(false);
            dialougetxt.sprite = othersprite2;
            panel.SetActive(true);
            GameManager.instance.StopTimer();
            GameManager.isTimerActive = true;
            // Each entry adds another listener, so after several entries one click runs StartTimer
            // once per entry.
            GameManager.instance.pn_mission.onClick.AddListener(GameManager.instance.StartTimer);
        }
    }

    public void btnClosePanels()
    {
        Carplayer.GetComponent<RCC_CarControllerV3>().canControl = true;
        panel.SetActive(false);
        cube.SetActive(false);
    }
}
