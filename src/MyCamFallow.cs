/*
 * Keeps the camera 4 units behind the player's car along z during play. After MyGameOver it stops
 * following and glides forward at the car's last speed, lowering that speed by 1 every 0.1 seconds
 * until it reaches zero.
 */
using UnityEngine;

public class MyCamFallow : MonoBehaviour
{
	private void Start()
	{
		this.myTransform = base.transform;
		if (this.myCar == null)
		{
			this.myCar = GameObject.FindWithTag("MyCar").transform;
		}
	}

	public void MyGameOver(float currSpeed)
	{
		this.isGameOver = true;
		this.slowSpeed = currSpeed;
	}

	private void Update()
	{
		if (!this.isGameOver)
		{
			this.myTransform.position = new Vector3(this.myTransform.position.x, this.myTransform.position.y, this.myCar.position.z - 4f);
			return;
		}
		// Example: a crash at speed 25 takes 25 steps of 0.1 seconds, so the camera glides for
		// about 2.5 seconds before isStop halts it.
		if (Time.time > this.timeSlow + 0.1f && !this.isStop)
		{
			this.timeSlow = Time.time;
			this.slowSpeed -= 1f;
			if (this.slowSpeed <= 0f)
			{
				this.isStop = true;
			}
		}
		if (!this.isStop)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * this.slowSpeed);
		}
	}

	public Transform myCar;

	private Transform myTransform;

	private bool isGameOver;

	private float timeSlow;

	private float slowSpeed;

	private bool isStop;
}
