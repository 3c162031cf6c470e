using UnityEngine;

public class MyOtherCarController : MonoBehaviour
{
	private void Update()
	{
		if (!this.isGameOver)
		{
			// Traffic is placed with heading 180 to go with the player and 0 to come towards it,
			// so every car drives towards its own back.
			base.transform.Translate(Vector3.back * this.speed * Time.deltaTime);
		}
	}

	public void SetSellektor(bool val)
	{
		this.sellektorObj.SetActive(val);
	}

	public void MyGameOver()
	{
		this.isGameOver = true;
	}

	public int carType;

	public float speed = 12f;

	public GameObject sellektorObj;

	private bool isGameOver;
}
