/*
 * Sends the configured method name to the game controller on press down only and ignores release.
 */
using UnityEngine;

public class MyCallFunctionLevelPress : MonoBehaviour
{
	private void OnPress(bool isDown)
	{
		if (isDown)
		{
			this.myGameController.SendMessage(this.funcionName, SendMessageOptions.DontRequireReceiver);
		}
	}

	public MyGameController myGameController;

	public string funcionName;
}
