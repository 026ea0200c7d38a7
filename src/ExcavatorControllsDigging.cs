/*
 * Holds the excavator arm's position as two flags that the two buttons always set to opposite
 * values; both start false.
 */
using UnityEngine;

public class ExcavatorControllsDigging : MonoBehaviour
{
    public bool HasHandPickedUp;
    public bool HasHandDropedDown;

    // The excavation controls' buttons.
    public void PickUpHand()
    {
        HasHandPickedUp = true;
        HasHandDropedDown = false;
    }

    public void DropDownHand()
    {
        HasHandPickedUp = false;
        HasHandDropedDown = true;
    }
}
