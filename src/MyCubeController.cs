/*
 * While started, spawns a random one of the first five cube prefabs at the spawn point, and each
 * spawn lasts 6 seconds. The next delay is drawn from 7 to 21 seconds, since integer Range
 * excludes 22. SetCube(true) restarts the timer.
 */
using System;
using UnityEngine;

public class MyCubeController : MonoBehaviour
{
	private void Start()
	{
		this.lastTimeCube = Time.time;
	}

	public void SetCube(bool val)
	{
		if (val)
		{
			this.isCubeStart = true;
			this.lastTimeCube = Time.time;
			return;
		}
		this.isCubeStart = false;
	}

	private void Update()
	{
		if (Time.time > this.lastTimeCube + this.nextCubeDelay && this.isCubeStart)
		{
			int cubeIndex = UnityEngine.Random.Range(0, 5);
			this.nextCubeDelay = UnityEngine.Random.Range(7, 22);
			UnityEngine.Object.Destroy(UnityEngine.Object.Instantiate(this.cubePref[cubeIndex], this.spawnPoint.position, Quaternion.identity).gameObject, 6f);
			this.lastTimeCube = Time.time;
		}
	}

	public Transform spawnPoint;

	private bool isCubeStart;

	private float lastTimeCube;

	private int nextCubeDelay = 7;

	public Transform[] cubePref = new Transform[1];
}
