using UnityEngine;

/// <summary>
/// Trigger that deactivates itself when a Cube1-tagged object enters. Other tags are ignored.
/// </summary>
public class DropfirstCube : MonoBehaviour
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
            this.gameObject.SetActive(false);


        }
    }
}
