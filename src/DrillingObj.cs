/*
 * While GameController.DrillNow is set, wears down each "CrackedRoad" touching this trigger by
 * 0.001 of y scale per physics step. Its first child is shown during contact and hidden on exit.
 * When a road's y scale drops below zero, the road is deactivated and GameController.TaskChecker
 * runs.
 */
using UnityEngine;

public class DrillingObj : MonoBehaviour
{
    public GameObject GameControllerObj;

    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnTriggerStay(Collider other)
    {
        if (GameController.DrillNow == true)
        {
            if (other.CompareTag("CrackedRoad"))
            {
                other.transform.localScale = new Vector3(other.transform.localScale.x, other.transform.localScale.y - 0.001f, other.transform.localScale.z);
                // The road must have at least one child.
                other.transform.GetChild(0).gameObject.SetActive(true);
                // For example, a road at y 0.05 needs about 50 steps of contact to get here.
                if (other.transform.localScale.y < 0)
                {
                    other.gameObject.SetActive(false);
                    GameControllerObj.GetComponent<GameController>().TaskChecker();

                }
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("CrackedRoad"))
        {


            other.transform.GetChild(0).gameObject.SetActive(false);


        }
    }
}
