using UnityEngine;

/// <summary>
/// Completes level 7 when a Cube1-tagged object enters, then turns off so it fires only once.
/// </summary>
public class GameOverLevel7 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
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
            GameManager.instance.LevelComplete();
            this.gameObject.SetActive(false);


        }
    }
}
