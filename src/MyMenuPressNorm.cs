/*
 * On press down, calls the named menu controller method with no argument.
 */
using UnityEngine;

public class MyMenuPressNorm : MonoBehaviour
{
	private void OnPress(bool isDown)
	{
		if (isDown)
		{
			this.myMenuController.SendMessage(this.funcionName, SendMessageOptions.DontRequireReceiver);
		}
	}

	public MyMenuController myMenuController;

	public string funcionName;
}
