// Stand-in for the car controller package's RCC_CarControllerV3, which isn't served: only the
// flag the scripts set. The car drives while canControl is true.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl = true;
}
