/*
 * Ends a cutscene when the player's car enters. The trigger hides itself, the car camera takes
 * over from the animation camera, the drop point replaces the pickup point and the car chosen in
 * Start can be driven again.
 */
using UnityEngine;

public class Level7CartoonDestroy : MonoBehaviour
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
        // Chosen by goTomenu.characterIndex among PlayerObject's children.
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
