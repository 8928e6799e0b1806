using UnityEngine;

/// <summary>
/// Has no behaviour of its own; the object can carry it as a marker.
/// </summary>
public class FirstCubeEnter : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
