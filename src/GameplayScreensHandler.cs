/*
 * Keeps the last handler to receive Awake in a static field, and LevelDidCompleted activates that
 * handler's screen.
 */
using UnityEngine;

public class GameplayScreensHandler : MonoBehaviour
{
    static GameplayScreensHandler Instance;
    public GameObject LevelCompleteScreen;

    void Awake()
    {
        Instance = this;
    }

    public static void LevelDidCompleted()
    {
        Instance.LevelCompleteScreen.SetActive(true);
    }
}
