/*
 * Switches the player between walking and driving. Entering a trigger tagged "Entrance" shows the
 * Enter button and records the vehicle. EnterVehicle then hands the camera and controls to the
 * vehicle and deactivates this character. ExitVehicle sets GameController.ExitVehicle before
 * reactivating the character, so that OnEnable brings back the follow camera and joystick.
 */
using UnityEngine;
using UnityStandardAssets.Utility;

public class ControlVehicleCharacter : MonoBehaviour
{

    public GameObject MainCam;
    public GameObject[] Machines;
    public GameObject RCCCanvas;
    public GameObject JoystickCharacter;
    public GameObject EnterButton;
    public GameObject ExitButton;
    /// <summary>
    /// Static, so every instance shares the chosen vehicle, and the value survives while this
    /// object is inactive during driving.
    /// </summary>
    public static Transform CurrentVehicle;
    public GameObject ExcavationControl;
    public GameObject CraneControl;
    public GameObject CleaningControl;
    public GameObject TruckControl;
    public GameObject VehicleControl;
    public GameObject PaintBar;
    public GameObject Driller;

    private void OnEnable()
    {
        // With the flag false, enabling leaves the camera and controls as they are.
        if (GameController.ExitVehicle)
        {
            MainCam.GetComponent<SmoothFollow>().enabled = true;
            MainCam.GetComponent<RCC_Camera>().enabled = false;

            JoystickCharacter.SetActive(true);
            RCCCanvas.SetActive(false);
        }

    }
    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Entrance")
        {
            EnterButton.SetActive(true);
            // If the parent has none of these three names, CurrentVehicle keeps its previous
            // value, but the Enter button is still shown.
            if (other.gameObject.transform.parent.name == "Excavator")
                CurrentVehicle = other.gameObject.transform.parent;
            if (other.gameObject.transform.parent.name == "CleaningMachine")
                CurrentVehicle = other.gameObject.transform.parent;
            if (other.gameObject.transform.parent.name == "Truck")
                CurrentVehicle = other.gameObject.transform.parent;

        }

    }

    // The Enter button: the camera and controls go to the vehicle, and the character waits inactive.
    public void EnterVehicle()
    {
        EnterButton.SetActive(false);
        JoystickCharacter.SetActive(false);
        ExitButton.SetActive(true);
        RCCCanvas.SetActive(true);
        MainCam.GetComponent<SmoothFollow>().enabled = false;
        MainCam.GetComponent<RCC_Camera>().enabled = true;
        // Unity's object-to-bool test treats a null or destroyed vehicle as false, so the brush
        // spins only when the cleaning machine is entered.
        BrushRotator.StartRotat = CurrentVehicle && CurrentVehicle.name == "CleaningMachine";
        gameObject.SetActive(false);
    }

    // The Exit button: OnEnable hands the camera and controls back.
    public void ExitVehicle()
    {
        // Set before the reactivation below, because OnEnable reads this flag during
        // SetActive(true).
        GameController.ExitVehicle = true;
        ExitButton.SetActive(false);
        BrushRotator.StartRotat = false;
        gameObject.SetActive(true);
    }

    private void OnTriggerExit(Collider Other)
    {
        if (Other.gameObject.tag == "Entrance")
        {
            EnterButton.SetActive(false);
        }
    }
}
