using UnityEngine;

public class GameController : MonoBehaviour
{
    public static bool ExitVehicle;
    public static bool DrillNow;
    public GameObject[] Vehicles;

    // The drill button: the drill works while it is held down.
    public void DrillButtonDown()
    {
        DrillNow = true;
    }

    public void DrillButtonUp()
    {
        DrillNow = false;
    }

    // Looks at the level, not at how often it is called.
    public void TaskChecker()
    {
        if (GameObject.FindGameObjectsWithTag("CrackedRoad").Length > 0)
            return;
        foreach (GameObject patch in GameObject.FindGameObjectsWithTag("PaintPatch"))
        {
            if (patch.GetComponent<MeshRenderer>().material.color.a < 1)
                return;
        }
        GameplayScreensHandler.LevelDidCompleted();
    }
}
