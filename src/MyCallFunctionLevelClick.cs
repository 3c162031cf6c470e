/*
 * On click, sends the configured method name to the game controller and ignores a missing
 * receiver.
 */
using UnityEngine;

public class MyCallFunctionLevelClick : MonoBehaviour
{
	private void OnClick()
	{
		this.myGameController.SendMessage(this.funcionName, SendMessageOptions.DontRequireReceiver);
	}

	public MyGameController myGameController;

	public string funcionName;
}
