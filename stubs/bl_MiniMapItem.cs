// Stand-in for the minimap package's bl_MiniMapItem, which isn't served: the item that marks its
// object on the minimap.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    /// <summary>
    /// The latest item to wake.
    /// </summary>
    public static bl_MiniMapItem instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Removes the item from the minimap; the object it sits on stays as it is.
    /// </summary>
    public void DestroyItem(bool immediate)
    {
        enabled = false;
    }
}
