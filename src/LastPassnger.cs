/*
 * Hands play back to the driver when an object tagged Cube1 enters this trigger. The trigger hides
 * itself, the selected car regains control, the car camera replaces the animation camera, the drop
 * point replaces the pickup point and cube1Canvex is shown.
 */
using UnityEngine;

public class LastPassnger : MonoBehaviour
{
    public GameObject CarCamera;
    public GameObject AnimationCamera;
    public GameObject PickupPoint;
    public GameObject DropPoint;
    public GameObject CarPlayer;
    public GameObject PlayerObject;
	public GameObject cube1Canvex;
    // Start is called before the first frame update
    void Start()
    {
        CarPlayer = PlayerObject.transform.GetChild(goTomenu.characterIndex).gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        Debug.Log("Catoon Enter");
		
        if (col.CompareTag("Cube1"))
        {
            Debug.Log("Enter in method");
            // Deactivating here does not stop the rest of this call.
            this.gameObject.SetActive(false);
			CarPlayer.GetComponent<RCC_CarControllerV3>().canControl = true;
			CarCamera.SetActive(true);
			AnimationCamera.SetActive(false);
			DropPoint.SetActive(true);
			PickupPoint.SetActive(false);
			cube1Canvex.SetActive(true);


        }
    }
}
