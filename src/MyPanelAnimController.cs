/*
 * Switches menu screens by playing panel tweens forward or in reverse. SetAnim takes a screen
 * code. SetBack undoes one step according to indBackButton, a depth that only codes 0, 2 and 5
 * raise. CallNoNavi replays the code stored by SetNoNavi. tweenPanels needs at least 21 entries
 * because index 20 is used.
 */
using UnityEngine;

public class MyPanelAnimController : MonoBehaviour
{
	/// <summary>
	/// The argument is ignored. Depth 2 undoes code 2, 1 undoes code 0 and 0 undoes code 5, so the
	/// levels assume codes 5, 0 and 2 in that order; -1 does nothing.
	/// </summary>
	private void SetBack(int val)
	{
		switch (this.indBackButton)
		{
		case 0:
			this.tweenScale.PlayReverse();
			this.tweenPanels[0].PlayReverse();
			this.tweenPanels[9].PlayReverse();
			this.tweenPanels[3].PlayReverse();
			this.tweenPanels[4].PlayReverse();
			this.tweenPanels[8].PlayReverse();
			this.tweenPanels[10].PlayReverse();
			this.tweenPanels[20].PlayReverse();
			this.tweenPanels[11].PlayReverse();
			this.tweenPanels[1].PlayReverse();
			this.indBackButton--;
			return;
		case 1:
			this.indBackButton--;
			this.tweenPanels[0].PlayForward();
			this.tweenPanels[2].PlayReverse();
			this.tweenPanels[3].PlayForward();
			this.tweenPanels[4].PlayForward();
			this.tweenScale.PlayForward();
			this.tweenPanels[5].PlayReverse();
			this.tweenPanels[11].PlayForward();
			return;
		case 2:
			this.indBackButton--;
			this.tweenPanels[5].PlayForward();
			this.tweenPanels[6].PlayReverse();
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Show/hide pairs are 6/7, 8/9, 14/15, 17/18 and 19/20. Codes 10–13, 16, 21 and 22 move
	/// between overlays, and 1, 3 or codes above 22 do nothing.
	/// </summary>
	public void SetAnim(int val)
	{
		switch (val)
		{
		case 0:
			this.tweenPanels[0].PlayReverse();
			this.tweenPanels[2].PlayForward();
			this.tweenPanels[3].PlayReverse();
			this.tweenPanels[4].PlayReverse();
			this.tweenScale.PlayReverse();
			this.tweenPanels[5].PlayForward();
			this.tweenPanels[11].PlayReverse();
			this.indBackButton++;
			return;
		case 2:
			this.indBackButton++;
			this.tweenPanels[5].PlayReverse();
			this.tweenPanels[6].PlayForward();
			return;
		case 4:
			// Code 4 leaves the back depth unchanged.
			this.tweenPanels[7].PlayForward();
			this.tweenPanels[6].PlayReverse();
			this.tweenPanels[8].PlayReverse();
			return;
		case 5:
			this.indBackButton++;
			this.tweenScale.PlayForward();
			this.tweenPanels[0].PlayForward();
			this.tweenPanels[9].PlayForward();
			this.tweenPanels[3].PlayForward();
			this.tweenPanels[4].PlayForward();
			this.tweenPanels[8].PlayForward();
			this.tweenPanels[10].PlayForward();
			this.tweenPanels[20].PlayForward();
			this.tweenPanels[11].PlayForward();
			return;
		case 6:
			this.tweenPanels[12].PlayForward();
			this.tweenPanels[13].PlayForward();
			this.tweenPanels[1].PlayForward();
			this.tweenPanels[10].PlayForward();
			this.tweenPanels[20].PlayForward();
			return;
		case 7:
			this.tweenPanels[12].PlayReverse();
			this.tweenPanels[13].PlayReverse();
			this.tweenPanels[1].PlayReverse();
			this.tweenPanels[10].PlayReverse();
			this.tweenPanels[20].PlayReverse();
			return;
		case 8:
			this.tweenPanels[14].PlayForward();
			this.tweenPanels[1].PlayForward();
			this.tweenScaleAlphaBG.PlayForward();
			return;
		case 9:
			this.tweenPanels[14].PlayReverse();
			this.tweenPanels[1].PlayReverse();
			this.tweenScaleAlphaBG.PlayReverse();
			return;
		case 10:
			this.tweenPanels[14].PlayReverse();
			this.tweenPanels[15].PlayForward();
			return;
		case 11:
			this.tweenPanels[14].PlayForward();
			this.tweenPanels[15].PlayReverse();
			return;
		case 12:
			this.tweenPanels[16].PlayForward();
			this.tweenPanels[15].PlayReverse();
			return;
		case 13:
			this.tweenScaleAlphaBG.PlayReverse();
			this.tweenPanels[16].PlayReverse();
			this.tweenPanels[1].PlayReverse();
			return;
		case 14:
			this.tweenScaleAlphaBG.PlayForward();
			this.tweenPanels[17].PlayForward();
			this.tweenPanels[19].PlayReverse();
			this.tweenPanels[1].PlayForward();
			return;
		case 15:
			this.tweenScaleAlphaBG.PlayReverse();
			this.tweenPanels[17].PlayReverse();
			this.tweenPanels[1].PlayReverse();
			return;
		case 16:
			this.tweenPanels[17].PlayReverse();
			this.tweenPanels[14].PlayForward();
			this.tweenPanels[1].PlayReverse();
			return;
		case 17:
			this.tweenScaleAlphaBG.PlayForward();
			this.tweenPanels[18].PlayForward();
			this.tweenPanels[1].PlayReverse();
			return;
		case 18:
			this.tweenScaleAlphaBG.PlayReverse();
			this.tweenPanels[18].PlayReverse();
			this.tweenPanels[1].PlayReverse();
			return;
		case 19:
			this.tweenScaleAlphaBG.PlayForward();
			this.tweenPanels[19].PlayForward();
			this.tweenPanels[1].PlayReverse();
			return;
		case 20:
			this.tweenScaleAlphaBG.PlayReverse();
			this.tweenPanels[19].PlayReverse();
			this.tweenPanels[1].PlayReverse();
			return;
		case 21:
			this.tweenPanels[19].PlayForward();
			this.tweenPanels[17].PlayReverse();
			this.tweenPanels[1].PlayReverse();
			return;
		case 22:
			this.tweenScaleAlphaBG.PlayForward();
			this.tweenPanels[16].PlayForward();
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Ignores its argument and plays the code last stored by SetNoNavi, or 0 if none was set.
	/// </summary>
	private void CallNoNavi(int val)
	{
		this.SetAnim(this.noNavId);
	}

	private void SetNoNavi(int val)
	{
		this.noNavId = val;
	}

	public TweenScale tweenScale;

	/// <summary>
	/// Background fade that only the overlay codes play.
	/// </summary>
	public TweenAlpha tweenScaleAlphaBG;

	public GameObject[] allObjects = new GameObject[1];

	public Collider bgAlphaCollider;

	public TweenPosition[] tweenPanels = new TweenPosition[1];

	/// <summary>
	/// -1 means there is no step to undo.
	/// </summary>
	private int indBackButton = -1;

	private int noNavId;
}
