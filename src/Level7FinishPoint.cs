/*
 * Parks the player's car at this point and, after a fixed delay, moves the objective on. The car
 * is snapped here facing 180 degrees yaw, halted and frozen, and dropCartoon appears with the
 * animation camera. Fifteen seconds later finishpoint1 is shown and finishpoint hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level7FinishPoint : MonoBehaviour
{
    public GameObject carPlayer;
    public GameObject PlayerObject;
    public GameObject finishpoint;
    public GameObject dropCartoon;
    public GameObject finishpoint1;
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
			Vector3 pos=new Vector3();
			Vector3 rot=new Vector3();
			pos=this.transform.position;
			pos.y = carPlayer.transform.position.y;
			carPlayer.transform.position=pos;
            rot=this.transform.eulerAngles;
			rot.y=180;
			carPlayer.transform.eulerAngles=rot;
            carPlayer.GetComponent<RCC_CarControllerV3>().canControl = false;
			carPlayer.GetComponent<Rigidbody>().velocity=Vector3.zero;
            bl_MiniMapItem.instance.DestroyItem(true);

			dropCartoon.SetActive(true);
			CarCamera.SetActive(false);
			AnimationCamera.SetActive(true);
            
            // The object stays active and only its collider is turned off. This stops repeat
            // entries while letting the coroutine started next keep running, since Unity stops
            // coroutines on inactive objects.
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine(WaitForNewPoint());
        }
    }

    IEnumerator WaitForNewPoint()
    {
        yield return new WaitForSeconds(15f);
        finishpoint1.SetActive(true);
        finishpoint.SetActive(false);
    }
}
