using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level setup that fills the mission panel images and starts a 150 second timer.
/// </summary>
public class Level6 : MonoBehaviour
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
        image2.sprite = othersprite2;
        image.sprite = othersprite;
		// The timer flag is set before the limit so the manager counts this level's time.
		GameManager.isTimerActive = true;
		GameManager.instance.time = 150;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
