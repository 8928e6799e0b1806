/*
 * Parks the player's car on this point and starts a cutscene. The trigger hides itself, and the
 * car is moved onto it keeping its own height, turned to 180 degrees yaw, halted and frozen.
 * Cartoon1 appears and the animation camera replaces the car camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level7FirstPoint : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject finishPoint1;
    public GameObject CarPlaayer;
    public GameObject PlayerObject;
    public GameObject finishPoint2;
    public GameObject cartoon1;
    public GameObject carCamera;
    public GameObject AnimationCamera;
    void Start()
    {
        // GetChild throws if goTomenu.characterIndex is not below PlayerObject's child count.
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
            pos.y = CarPlaayer.transform.position.y;
            CarPlaayer.transform.position=pos;
            rot=this.transform.eulerAngles;
            // Only yaw is forced; pitch and roll come from the trigger, so (0,45,0) becomes
            // (0,180,0).
            rot.y=180;
            CarPlaayer.transform.eulerAngles=rot;
			// Velocity is cleared after the teleport so the car does not roll on from the point.
			CarPlaayer.GetComponent<Rigidbody>().velocity=Vector3.zero;
			CarPlaayer.GetComponent<RCC_CarControllerV3>().canControl = false;

            bl_MiniMapItem.instance.DestroyItem(true);

            cartoon1.SetActive(true);
            carCamera.SetActive(false);
            AnimationCamera.SetActive(true);
        }
    }


    IEnumerator CartoonAnimation()
    {

        Debug.Log("AnimationEnter");

        yield return new WaitForSeconds(20);
        Debug.Log("After Waiting");


        CarPlaayer.GetComponent<RCC_CarControllerV3>().canControl = true;

        finishPoint1.SetActive(false);
        finishPoint2.SetActive(true);
    }
}
