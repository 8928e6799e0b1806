/*
 * Stops the player's car at this point and hands over to a scene with Women. The trigger hides
 * itself, and the car is snapped onto it at 180 degrees yaw, halted and frozen. The animation
 * camera replaces the car camera, and finishPoint2 takes over from finishPoint1 as the active
 * point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level8thirsPoint : MonoBehaviour
{
    public GameObject finishPoint1;
    public GameObject CarPlaayer;
    public GameObject PlayerObject;
    public GameObject finishPoint2;
    public GameObject Women;
    public GameObject CarCamera;
    public GameObject AnimationCamera;
    // Start is called before the first frame update
    void Start()
    {
        // GetChild throws unless PlayerObject has a child at goTomenu.characterIndex.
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
            // The car keeps its height: trigger (2,0,9) with car y 0.6 gives (2,0.6,9).
            pos.y = CarPlaayer.transform.position.y;
            CarPlaayer.transform.position=pos;
             rot=this.transform.eulerAngles;
                        // Pitch and roll stay as the trigger's; only yaw is set.
                        rot.y=180;
            CarPlaayer.transform.eulerAngles=rot;
			CarPlaayer.GetComponent<Rigidbody>().velocity=Vector3.zero;
			CarPlaayer.GetComponent<RCC_CarControllerV3>().canControl = false;
            bl_MiniMapItem.instance.DestroyItem(true);
			Women.SetActive(true);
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
