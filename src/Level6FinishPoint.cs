/*
 * Parks the player's car at this point. On entry the trigger hides itself and the car is moved
 * onto it, turned, halted and frozen. The finish point is then hidden, Cartoon2 appears and the
 * animation camera takes over from the car camera.
 */
using UnityEngine;

public class Level6FinishPoint : MonoBehaviour
{
    public GameObject carPlayer;
    public GameObject PlayerObject;
    public GameObject finishpoint;
    public GameObject Cartoon2;
    public GameObject CarCamera;
    public GameObject AnimationCamera;
    // Start is called before the first frame update
    void Start()
    {
        carPlayer = PlayerObject.transform.GetChild(goTomenu.characterIndex).gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        Debug.Log("Enter");

        if (col.gameObject.tag=="Player")
        {
            gameObject.SetActive(false);
            Vector3 pos = new Vector3();
            Vector3 rot = new Vector3();
            // Only x and z come from the trigger, so the car keeps its height. For example, a
            // trigger at (10,0,5) and a car at y 1.2 put the car at (10,1.2,5).
            pos = this.transform.position;
            pos.y = carPlayer.transform.position.y;
            carPlayer.transform.position = pos;
            rot = this.transform.eulerAngles;
            rot.y = 90;
            carPlayer.transform.eulerAngles = rot;
            carPlayer.GetComponent<Rigidbody>().velocity = Vector3.zero;
			
			finishpoint.SetActive(false);
            carPlayer.GetComponent<RCC_CarControllerV3>().canControl = false;
			
			Cartoon2.SetActive(true);
			CarCamera.SetActive(false);
			AnimationCamera.SetActive(true);
        }
    }
}
