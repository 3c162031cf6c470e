/*
 * On press-down, calls the method named funcionName on the panel animation controller, passing
 * val.
 */
using UnityEngine;

public class MyClickAnimPanelPress : MonoBehaviour
{
	public MyPanelAnimController myPanelAnimController;

	public string funcionName;
	public int val;

	/// <summary>
	/// Releases (isDown false) do nothing, and a missing method is silently ignored.
	/// </summary>
	void OnPress(bool isDown) {if (isDown)myPanelAnimController.SendMessage(funcionName, val,SendMessageOptions.DontRequireReceiver);}

}
