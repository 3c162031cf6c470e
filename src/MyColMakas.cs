/*
 * When a traffic car leaves, it scores a near pass and retags the car so it scores once.
 */
using UnityEngine;

public class MyColMakas : MonoBehaviour
{
	private void OnTriggerExit(Collider other)
	{
		if (other.tag == "OtherCar")
		{
			this.myCarController.SendMessage("SetMakasCol", SendMessageOptions.DontRequireReceiver);
			other.tag = "OtherCarCol";
		}
	}

	public MyCarController myCarController;
}
