/*
 * Raises the material alpha of any PaintPatch-tagged collider staying in this trigger by
 * speedPaint per second, and stops adding once alpha reaches 1.
 */
using UnityEngine;

public class PainterRoll : MonoBehaviour
{
    public float speedPaint = 0.1f;
    // Use this for initialization
    void Start()
    {
       
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("PaintPatch"))
        {
            Color colorAlfaFade = other.GetComponent<MeshRenderer>().material.color;
            if (other.GetComponent<MeshRenderer>().material.color.a<1)
            {
                
                

                // At the default 0.1, a patch starting from alpha 0 becomes opaque in about ten
                // seconds.
                colorAlfaFade.a += speedPaint * Time.deltaTime;
                other.GetComponent<MeshRenderer>().material.color = colorAlfaFade;
                
            }
        }
    }
}
