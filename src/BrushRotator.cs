using UnityEngine;

public class BrushRotator : MonoBehaviour
{

    /// <summary>
    /// Static flag shared by every brush; whatever sets it turns all instances at once.
    /// </summary>
    public static bool StartRotat = false;
    public float rotationSpeed;
    public float SpeedFade = 0.1f;
    // Start is called before the first frame update
    void Start()
    {
        StartRotat = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (StartRotat)
        {
            // Rotates by a fixed step each frame, so the spin rate follows the frame rate.
            transform.Rotate(0, rotationSpeed, 0);

        }
    }


}
