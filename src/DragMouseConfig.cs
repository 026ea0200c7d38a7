using UnityEngine;

public class DragMouseConfig : MonoBehaviour
{

    public float Distance = 5f;

    // Start is called before the first frame update
    void Start()
    {

    }

    public void SetDistance()
    {
        // Looked up on each call, so this works even if the orbit script is created later.
        DragMouseOrbit orbit = FindObjectOfType<DragMouseOrbit>();

        if (!orbit) return;

        orbit.distance = Distance;

    }

}
