/*
 * Turns mouse pointing into painting. Each frame, a ray from the main camera through the cursor
 * that hits a PaintPatch within 20 units moves the brush object to the hit point and raises the
 * patch's alpha by speedFade per second. Once the patch is opaque, every further frame the cursor
 * stays on it calls the GameController's TaskChecker. Before that, Start hides the map camera, the
 * first three GameController vehicles and all AI vehicles and walkers.
 */
using UnityEngine;

public class RayCastPaint : MonoBehaviour {
    public Camera MainCam;
    public float speedFade;
    public GameObject GameControllerObj;
    private Color colorAlfaFade;
    public GameObject PaintBrushObj;
    public GameObject MapCamera;
    private Vector3 OffSet;
    public GameObject[] VehcilesAI;
    public GameObject[] WalkersAI;
    
    // Use this for initialization
    void Start () {
        // The brush is placed one unit along world X from each hit point.
        OffSet = new Vector3(1f, 0f, 0f);

        MapCamera.SetActive(false);
        

        GameControllerObj.GetComponent<GameController>().Vehicles[0].SetActive(false);
        GameControllerObj.GetComponent<GameController>().Vehicles[1].SetActive(false);
        GameControllerObj.GetComponent<GameController>().Vehicles[2].SetActive(false);

        for (int i = 0; i < VehcilesAI.Length; i++)
        {
            VehcilesAI[i].SetActive(false);
        }

        for (int i = 0; i < WalkersAI.Length; i++)
        {
            WalkersAI[i].SetActive(false);
        }
    }

	// Update is called once per frame
	void Update () {
     

        RaycastHit hit;
        // The ray comes from Camera.main, not from the MainCam field.
        Ray lookDirection = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(lookDirection, out hit, 20))
        {
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * hit.distance, Color.yellow);
            if (hit.collider.CompareTag("PaintPatch"))
            {
                PaintBrushObj.transform.position = hit.point + OffSet;
                colorAlfaFade = hit.collider.gameObject.GetComponent<MeshRenderer>().material.color;
                if (colorAlfaFade.a<1)
                {
                    colorAlfaFade.a += speedFade * Time.deltaTime;
                    hit.collider.gameObject.GetComponent<MeshRenderer>().material.color = colorAlfaFade;
                }
                else
                {
                    GameControllerObj.GetComponent<GameController>().TaskChecker();
                }
                
            }
        }
    }
}
