/*
 * Deactivates buildings and traffic cars that enter this trigger, instead of destroying them.
 */
using UnityEngine;

public class MyChechPlatformDestroy : MonoBehaviour
{
	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "ColliderBina" || other.tag == "OtherCar" || other.tag == "OtherCarCol")
		{
			other.gameObject.SetActive(false);
		}
	}
}
