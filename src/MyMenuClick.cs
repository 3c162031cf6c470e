/*
 * On each click, calls the argument-less method named funcionName on the menu controller, and
 * skips it if absent.
 */
using UnityEngine;

public class MyMenuClick : MonoBehaviour
{
	public MyMenuController myMenuController;

	public string funcionName;

	void OnClick ()	{ myMenuController.SendMessage(funcionName, SendMessageOptions.DontRequireReceiver);}

}
