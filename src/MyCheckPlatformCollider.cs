/*
 * When a building collider enters this trigger, it calls the game controller's GetArrPlatform.
 */
using UnityEngine;

public class MyCheckPlatformCollider : MonoBehaviour
{
	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "ColliderBina")
		{
			this.myGameController.GetArrPlatform();
		}
	}

	public MyGameController myGameController;
}
