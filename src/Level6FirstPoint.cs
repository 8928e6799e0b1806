/*
 * Stops the player's car here and hands the scene to an animation. The trigger deactivates itself,
 * and the car is snapped onto it facing 90 degrees yaw, halted and frozen. Both cartoon objects
 * appear and the animation camera replaces the car camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level6FirstPoint : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject finishPoint1;
    public GameObject CarPlaayer;
    public GameObject PlayerObject;
    public GameObject finishPoint2;
    public GameObject Cartoon1;
    public GameObject Cartoon2;
    public GameObject CarCamera;
    public GameObject AnimationCamera;
    void Start()
    {
        // The car is PlayerObject's child at goTomenu.characterIndex; a smaller child count makes
        // GetChild throw.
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
            // Hidden first so the trigger cannot fire again; the remaining lines of this call
            // still run.
            gameObject.SetActive(false);
			Vector3 pos=new Vector3();
			Vector3 rot=new Vector3();
			pos=this.transform.position;
			pos.y = CarPlaayer.transform.position.y;
			CarPlaayer.transform.position=pos;
			
			bl_MiniMapItem.instance.DestroyItem(true);
			
			rot=this.transform.eulerAngles;
			// Yaw is forced to 90 while pitch and roll are copied from the trigger, so (0,30,0)
			// becomes (0,90,0).
			rot.y=90;
			CarPlaayer.transform.eulerAngles=rot;
			CarPlaayer.GetComponent<Rigidbody>().velocity=Vector3.zero;
			CarPlaayer.GetComponent<RCC_CarControllerV3>().canControl = false;
			Cartoon1.SetActive(true);
            Cartoon2.SetActive(true);
			CarCamera.SetActive(false);
			AnimationCamera.SetActive(true);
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
