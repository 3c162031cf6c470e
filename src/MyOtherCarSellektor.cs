/*
 * Handles this trigger's contacts for a traffic car and passes the result to myOtherCarController
 * through SetSellektor. Contact with another traffic car clears the flag, and contact with the
 * player's car sets it for car types other than 1.
 */
using UnityEngine;

public class MyOtherCarSellektor : MonoBehaviour
{

    public MyOtherCarController myOtherCarController;
    private MyGameController myGameController;
    public float pitchVal = 1f;

    void Start()
    {
        if (myGameController == null)
        {
            // The game controller is found once, by the MyGameControl tag.
            myGameController = GameObject.FindWithTag("MyGameControl").GetComponent("MyGameController") as MyGameController;
        }
    }

    void OnTriggerEnter(Collider other)
    {

        // This returns early, so the MyCar check is not reached for traffic contacts.
        if (other.tag == "OtherCar" || other.tag == "OtherCarCol")
        {
            myOtherCarController.SetSellektor(false);
            return;
        }

        if (other.tag == "MyCar")
        {


            // Type 1 ignores the player entirely; type 0 also triggers OtherCarHor with pitchVal,
            // and other types only set the flag.
            if (myOtherCarController.carType == 1) return;

            myOtherCarController.SetSellektor(true);
            if (myOtherCarController.carType == 0)
            {
                myGameController.OtherCarHor(pitchVal);
            }
        }

    }
}
