/*
 * Ends the level when an object tagged Cube1 reaches this trigger. The car found in Start loses
 * control, GameManager completes the level, and the view goes back from the animation camera to
 * the car camera.
 */
using UnityEngine;

public class GameoverLevel8 : MonoBehaviour
{
    public GameObject CarCamera;
    public GameObject AnimationCamera;
    public GameObject DropPoint;
    public GameObject Carplayer;
    public GameObject PlayerObject;
    // Start is called before the first frame update
    void Start()
    {
        // The index must be within PlayerObject's children, or GetChild throws.
        Carplayer = PlayerObject.transform.GetChild(goTomenu.characterIndex).gameObject;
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
            Carplayer.GetComponent<RCC_CarControllerV3>().canControl = false;
            GameManager.instance.LevelComplete();
            this.gameObject.SetActive(false);
            CarCamera.SetActive(true);
            AnimationCamera.SetActive(false);
            DropPoint.SetActive(false);


        }
    }
}
