using UnityEngine;

/// <summary>
/// Completes level 6 when an object tagged Cube1, not the player, enters this trigger.
/// </summary>
public class Level6GameOver : MonoBehaviour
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
            // The trigger deactivates after completing, so LevelComplete is called once.
            this.gameObject.SetActive(false);


        }
    }
}
