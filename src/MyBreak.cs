/*
 * Forwards the brake button's press and release to the player's car, which Start finds by its
 * MyCar tag.
 */
using UnityEngine;

public class MyBreak : MonoBehaviour
{
	private void Start()
	{
		if (this.myCarController == null)
		{
			this.myCarController = (GameObject.FindWithTag("MyCar").GetComponent("MyCarController") as MyCarController);
		}
	}

	private void OnPress(bool isDown)
	{
		this.myCarController.SetBreak(isDown);
	}

	private MyCarController myCarController;
}
