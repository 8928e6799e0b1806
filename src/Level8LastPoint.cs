/*
 * Parks the player's car at this point for a scene with Man. The trigger hides itself, and the car
 * is snapped onto it at 90 degrees yaw, halted and frozen. Man appears, the animation camera takes
 * over and finishpoint is hidden.
 */
using UnityEngine;

public class Level8LastPoint : MonoBehaviour
{
    public GameObject carPlayer;
    public GameObject PlayerObject;
    public GameObject finishpoint;
    public GameObject Man;
    public GameObject CarCamera;
    public GameObject animationCamera;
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
			Vector3 pos=new Vector3();
            Vector3 rot=new Vector3();
			pos=this.transform.position;
			pos.y = carPlayer.transform.position.y;
			carPlayer.transform.position=pos;
			rot=this.transform.eulerAngles;
			// Pitch and roll are kept from the trigger and only yaw is forced, so (0,10,0) becomes
			// (0,90,0).
			rot.y=90;
			carPlayer.transform.eulerAngles=rot;
			carPlayer.GetComponent<Rigidbody>().velocity=Vector3.zero;
			
			carPlayer.GetComponent<RCC_CarControllerV3>().canControl = false;
			Man.SetActive(true);
			CarCamera.SetActive(false);
			animationCamera.SetActive(true);
			
			finishpoint.SetActive(false);
        }
    }
}
