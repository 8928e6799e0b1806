/*
 * When the player's car enters, this trigger hides itself and switches from the animation camera
 * to the car camera. It then swaps the pickup point for the drop point and restores driving
 * control to the car chosen in Start.
 */
using UnityEngine;

public class LastPickupCartoon : MonoBehaviour
{
    public GameObject CarCamera;
    public GameObject AnimationCamera;
    public GameObject PickupPoint;
    public GameObject DropPoint;
    public GameObject CarPlayer;
    public GameObject PlayerObject;
    // Start is called before the first frame update
    void Start()
    {
        // The car is the child of PlayerObject at goTomenu.characterIndex.
        CarPlayer = PlayerObject.transform.GetChild(goTomenu.characterIndex).gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        Debug.Log("Catoon Enter");
		
        if (col.CompareTag("Player"))
        {
            Debug.Log("Enter in method");
			this.gameObject.SetActive(false);
			CarCamera.SetActive(true);
			AnimationCamera.SetActive(false);
			DropPoint.SetActive(true);
			PickupPoint.SetActive(false);
			CarPlayer.GetComponent<RCC_CarControllerV3>().canControl = true;


        }
    }
}
