/*
 * Stops the player's car on this point and starts a scene with Cartton1. The trigger hides itself,
 * and the car is snapped onto it facing 90 degrees yaw, halted and frozen. AnimationCamera then
 * replaces CarCamera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelFinishPoint2 : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject finishPoint1;
    public GameObject CarPlaayer;
    public GameObject PlayerObject;
    public GameObject finishPoint2;
    public GameObject Cartton1;
    public GameObject CarCamera;
    public GameObject animationCamera;
    void Start()
    {
        // GetChild throws unless goTomenu.characterIndex names an existing child of PlayerObject.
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
            // Deactivating first keeps the trigger from firing again; the rest of this call still
            // runs.
            gameObject.SetActive(false);
            Vector3 pos=new Vector3();
            Vector3 rot=new Vector3();
            // Only x and z come from the trigger: trigger (5,0,1) and car y 0.9 give (5,0.9,1).
            pos = this.transform.position;
            pos.y = CarPlaayer.transform.position.y;
            CarPlaayer.transform.position = pos;
            rot = this.transform.eulerAngles;
            rot.y = 90;
            CarPlaayer.transform.eulerAngles = rot;

            bl_MiniMapItem.instance.DestroyItem(true);

            // Zero velocity keeps the teleported car from carrying its old speed.
            CarPlaayer.GetComponent<Rigidbody>().velocity = Vector3.zero;
            CarPlaayer.GetComponent<RCC_CarControllerV3>().canControl = false;
            Cartton1.SetActive(true);
            CarCamera.SetActive(false);
            animationCamera.SetActive(true);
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
