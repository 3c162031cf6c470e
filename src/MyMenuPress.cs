/*
 * On press down, calls the named menu controller method with the configured integer.
 */
using UnityEngine;

public class MyMenuPress : MonoBehaviour
{
	private void OnPress(bool isDown)
	{
		if (isDown)
		{
			this.myMenuController.SendMessage(this.funcionName, this.val, SendMessageOptions.DontRequireReceiver);
		}
	}

	public MyMenuController myMenuController;

	public string funcionName;

	public int val;
}
