/*
 * Tracks one scoop-and-dump cycle of an excavator bucket. When the bucket touches a "DigPatch"
 * before a pickup, the patch collider becomes a trigger so the bucket can sink in. Once the
 * digging controller reports a pickup, the patch shrinks and a rock is spawned on the bucket.
 * Leaving the patch makes it solid again and allows the next scoop. Reaching the "BackTrailer"
 * after a drop releases the rock onto the trailer and may complete the level.
 */
using UnityEngine;

public class DiggCheckScale : MonoBehaviour
{
    public GameObject ExcavatorController;
    public GameObject RockInstantiatePrefab;
    public GameObject RockInstantiatePosObj;
    /// <summary>
    /// Becomes true at a scoop and resets only when the bucket leaves the patch with the hand no
    /// longer picked up, so each pass shrinks the patch once.
    /// </summary>
    private bool CalledOnce;
    /// <summary>
    /// The rock carried in the bucket; null when nothing is held.
    /// </summary>
    GameObject CurrentRocks;
    public GameObject ScalingPatch;

    void Start()
    {
        CalledOnce = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("DigPatch"))
        {
            if (ExcavatorController.GetComponent<ExcavatorControllsDigging>().HasHandPickedUp==false&&CalledOnce==false)
            {
                other.GetComponent<MeshCollider>().isTrigger = true;
            }
        }

        if (other.CompareTag("BackTrailer"))
        {
            if (ExcavatorController.GetComponent<ExcavatorControllsDigging>().HasHandDropedDown == true)
            {
                if (CurrentRocks != null)
                {
                    // Turning physics and the collider back on lets the released rock fall, and
                    // reparenting to the trailer makes it move with the trailer.
                    CurrentRocks.GetComponent<Rigidbody>().isKinematic = false;
                    CurrentRocks.GetComponent<BoxCollider>().enabled = true;
                    CurrentRocks.transform.parent = other.gameObject.transform;
                    CurrentRocks = null;
                    // Checked only when a rock is dumped. For example, a patch starting at y 1.0
                    // goes to 0.85, 0.70 and 0.55 after three scoops, so the third dump completes
                    // the level.
                    if (ScalingPatch.transform.localScale.y <= 0.6f)
                    {
                        ScalingPatch.SetActive(false);
                        GameplayScreensHandler.LevelDidCompleted();
                    }

                }

            }
        }

    }

    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("DigPatch"))
        {
            if (ExcavatorController.GetComponent<ExcavatorControllsDigging>().HasHandPickedUp == true && CalledOnce == false)
            {
                CalledOnce = true;
                ScalingPatch.transform.localScale -= new Vector3(0, 0.15f, 0);
                // Scooping again before dumping still shrinks the patch but adds no second rock.
                if (CurrentRocks == null)
                {
                    CurrentRocks = Instantiate(RockInstantiatePrefab, RockInstantiatePosObj.transform.position, RockInstantiatePosObj.transform.rotation);
                    // Parented to the spawn point so the rock follows the bucket until it is
                    // dumped.
                    CurrentRocks.transform.parent = RockInstantiatePosObj.transform;
                }
                Debug.Log(CurrentRocks.name);

            }
        }
    }
    private void OnTriggerExit(Collider other)

    {
        if (other.CompareTag("DigPatch"))
        {
            if (ExcavatorController.GetComponent<ExcavatorControllsDigging>().HasHandPickedUp == false && CalledOnce == true)
            {
                other.GetComponent<MeshCollider>().isTrigger = false;
                CalledOnce = false;



            }
        }
    }
}
