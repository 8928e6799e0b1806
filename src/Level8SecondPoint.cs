/*
 * Stops the player's car at this point and shows women. The trigger hides itself, and the car is
 * moved onto it keeping its height, turned to 180 degrees yaw, halted and frozen. PickupCamera
 * then replaces carCamera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level8SecondPoint : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject finishPoint1;
    public GameObject CarPlaayer;
    public GameObject PlayerObject;
    public GameObject finishPoint2;
    public GameObject women;
    public GameObject PickupCamera;
    public GameObject carCamera;
    void Start()
    {
        // The car is PlayerObject's child at goTomenu.characterIndex; GetChild throws if that
        // child is missing.
        CarPlaayer = PlayerObject.transform.GetChild(goTomenu.characterIndex).gameObject;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider col)
    {

        Debug.Log("Enter");
        if (col.gameObject.tag == "Player")
        {
            // Hiding the trigger first blocks a second entry; this call still finishes.
            gameObject.SetActive(false);
            Vector3 pos=new Vector3();
            Vector3 rot=new Vector3();
            pos=this.transform.position;
            // For example, trigger (6,0,2) and car y 1.1 place the car at (6,1.1,2).
            pos.y = CarPlaayer.transform.position.y;
            CarPlaayer.transform.position=pos;
             rot=this.transform.eulerAngles;
                        rot.y=180;
            CarPlaayer.transform.eulerAngles=rot;
            bl_MiniMapItem.instance.DestroyItem(true);
			// Velocity is zeroed so the moved car stays on the point.
			CarPlaayer.GetComponent<Rigidbody>().velocity=Vector3.zero;
			CarPlaayer.GetComponent<RCC_CarControllerV3>().canControl = false;
			women.SetActive(true);
			PickupCamera.SetActive(true);
			carCamera.SetActive(false);
        }
    }


    IEnumerator CartoonAnimation()
    {

        Debug.Log("AnimationEnter");

        yield return new WaitForSeconds(10);
        Debug.Log("After Waiting");


        CarPlaayer.GetComponent<RCC_CarControllerV3>().canControl = true;

        finishPoint1.SetActive(false);
        finishPoint2.SetActive(true);
    }
}
