// Stand-ins of the outside assets that the scripts switch on and off or set: the follow camera of Unity's
// Standard Assets, the RCC vehicle camera and the orbit camera. They hold the called members only, no camera logic.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class SmoothFollow : MonoBehaviour
    {
    }
}

public class RCC_Camera : MonoBehaviour
{
}

public class DragMouseOrbit : MonoBehaviour
{
    public float distance;
}
