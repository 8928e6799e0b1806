using UnityEngine;

/// <summary>
/// Keeps the car chosen in the menu: the index of its child under PlayerObject.
/// </summary>
public class goTomenu : MonoBehaviour
{
    public static int characterIndex;
}
