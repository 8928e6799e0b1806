/*
 * Sets up the level's mission UI and timer in Start. Text and background sprites are assigned,
 * image2 is hidden, and GameManager's timer is marked active with time set to 200.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level8 : MonoBehaviour
{
    
    public Image image2;
    public Image image;
    public Sprite othersprite;
    public Sprite othersprite2;
    public Image Backgroundimage;
	public Image txtimage;
    public Sprite background;
	public Sprite txtsprite;
    // Start is called before the first frame update
    void Start()
    {
        txtimage.sprite=txtsprite;
		Backgroundimage.sprite = background;
        image2.enabled = false;
        image2.sprite = othersprite2;
        image.sprite = othersprite;
		GameManager.isTimerActive = true;
		GameManager.instance.time = 200;
    }

    
}
