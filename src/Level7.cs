using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level 7 setup: the mission images and a 170 second limit. The second image is hidden because
/// this level uses one.
/// </summary>
public class Level7 : MonoBehaviour
{
    public Image image2;
    public Image image;
    public Sprite othersprite;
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
        image.sprite = othersprite;
		// The timer flag is set before the limit is assigned.
		GameManager.isTimerActive = true;
		GameManager.instance.time = 170;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
