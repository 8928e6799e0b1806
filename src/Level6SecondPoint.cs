/*
 * Stops the player's car at this point and starts the drop scene. The trigger hides itself, and
 * the car is snapped onto it, turned to 90 degrees yaw, halted and frozen. Cartoon1 shows,
 * Drop1Camera replaces the car camera and finishPoint2 replaces finishPoint1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level6SecondPoint : MonoBehaviour
{
    public GameObject finishPoint1;
    public GameObject CarPlaayer;
    public GameObject PlayerObject;
    public GameObject finishPoint2;
    public GameObject Cartoon1;
    public GameObject CarCamera;
    public GameObject Drop1Camera;
    // Start is called before the first frame update
    void Start()
    {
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
            gameObject.SetActive(false);
			Vector3 pos=new Vector3();
			Vector3 rot=new Vector3();
			pos=this.transform.position;
			// Height comes from the car, x and z from the trigger. A trigger at (4,0,8) and a car
			// at y 0.5 give (4,0.5,8).
			pos.y = CarPlaayer.transform.position.y;
			CarPlaayer.transform.position=pos;
			rot=this.transform.eulerAngles;
			rot.y=90;
			CarPlaayer.transform.eulerAngles=rot;
            bl_MiniMapItem.instance.DestroyItem(true);

			// Clears linear velocity so the physics step does not carry the car past the point
			// after the teleport.
			CarPlaayer.GetComponent<Rigidbody>().velocity=Vector3.zero;
			CarPlaayer.GetComponent<RCC_CarControllerV3>().canControl = false;
			Cartoon1.SetActive(true);
			CarCamera.SetActive(false);
			Drop1Camera.SetActive(true);
            finishPoint2.SetActive(true);
            finishPoint1.SetActive(false);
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
