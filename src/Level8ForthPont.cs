/*
 * Stops the player's car at this point and hands over to a scene with man. The trigger hides
 * itself, and the car is snapped onto it at 180 degrees yaw, halted and frozen. Man appears, the
 * animation camera replaces the car camera, and finishPoint2 becomes the active target instead of
 * finishPoint1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level8ForthPont : MonoBehaviour
{
    public GameObject finishPoint1;
    public GameObject CarPlaayer;
    public GameObject PlayerObject;
    public GameObject finishPoint2;
    public GameObject man;
    public GameObject CarCamera;
    public GameObject AnimationCamera;
    // Start is called before the first frame update
    void Start()
    {
        // GetChild throws unless goTomenu.characterIndex is a valid child index of PlayerObject.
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
            // The car keeps its own height; for example, trigger (3,0,7) and car y 0.8 give
            // (3,0.8,7).
            pos.y = CarPlaayer.transform.position.y;
            CarPlaayer.transform.position=pos;
            rot=this.transform.eulerAngles;
            rot.y=180;
            CarPlaayer.transform.eulerAngles=rot;
			// Stopping the body after moving it keeps it from sliding off the point.
			CarPlaayer.GetComponent<Rigidbody>().velocity=Vector3.zero;
			CarPlaayer.GetComponent<RCC_CarControllerV3>().canControl = false;
            bl_MiniMapItem.instance.DestroyItem(true);
			man.SetActive(true);
			CarCamera.SetActive(false);
			AnimationCamera.SetActive(true);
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
