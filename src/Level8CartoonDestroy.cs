/*
 * Ends the cutscene when the player's car enters this trigger. The trigger hides itself, the car
 * camera replaces the animation camera, the drop point replaces the pickup point and driving
 * control returns to the car chosen in Start.
 */
using UnityEngine;

public class Level8CartoonDestroy : MonoBehaviour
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
        // The car is PlayerObject's child at goTomenu.characterIndex.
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
            CarPlayer.GetComponent<RCC_CarControllerV3>().canControl = true;
            CarCamera.SetActive(true);
			AnimationCamera.SetActive(false);
			DropPoint.SetActive(true);
			PickupPoint.SetActive(false);
			CarPlayer.GetComponent<RCC_CarControllerV3>().canControl = true;


        }
    }
}
