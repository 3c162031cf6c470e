/*
 * Spawns traffic cars from a pool on two independent timers in Update. Start makes one inactive
 * copy of each prefab in arrOtherCars, and GetArrCars reuses an inactive copy by moving, turning
 * and activating it. The first timer spawns at a random spawn point, with an interval set by
 * zorlukDerecesi, zorlukDerecesiScore (both settable from outside) and a random jitter at high
 * speed. The second timer spawns cars from the left or right side, relative to
 * myGameController.platformDistance.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyOtherCarGeneralContoller : MonoBehaviour
{



    public GameObject[] arrOtherCars = new GameObject[1];
    public Transform[] carSpawnPoints = new Transform[1];

    private float lastTimeFreq;										//Frekanz tayini icin referans zamani

    private float lastTimeFreqOther;
    private int gameMode = 1;

    public MyGameController myGameController;
    private float zorlukDerecesi = 1.3f;												//Arabalar arasi uzaklik derecesini belli edicektir
    private float zorlukDerecesiScore;

    private List<GameObject> pooledCars;

    private float freqCars;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing, which overwrites the default of 1
        // and selects the non-1 branch in Update.
        gameMode = PlayerPrefs.GetInt("currentGameMode");
        pooledCars = new List<GameObject>();
        for (int i = 0; i < arrOtherCars.Length; i++)															//arabalarin hepsini olustur, instansiate et
        {
            GameObject obj = Instantiate(arrOtherCars[i]);
            obj.SetActive(false);
            pooledCars.Add(obj);
        }
    }

    public void SetZorlukScore(float val)
    {
        zorlukDerecesiScore = val;
    }

    void GetArrCars(Vector3 vec, float val)
    {
        // The scan starts at a random index from 0 to Count - 3 and runs only to the end, so
        // earlier cars are skipped; with 5 cars it starts at 0, 1 or 2. If no inactive car is
        // found, nothing spawns.
        for (int i = Random.Range(0, pooledCars.Count - 2); i < pooledCars.Count; i++)
        {
            if (!pooledCars[i].activeInHierarchy)
            {
                pooledCars[i].transform.position = vec;
                pooledCars[i].transform.eulerAngles = new Vector3(0, val, 0);
                pooledCars[i].SetActive(true);
                pooledCars[i].tag = "OtherCar";
                return;
            }
        }
    }

    public void SetZorlukSeviyesi(float val)
    {
        zorlukDerecesi = val;
    }

    void Update()
    {
        // The interval is zorlukDerecesi + zorlukDerecesiScore - freqCars, for example 1.3 + 0 -
        // 0.5 = 0.8 seconds. freqCars is set after this check, so each new value applies to the
        // next interval.
        if (Time.time > lastTimeFreq + zorlukDerecesi + zorlukDerecesiScore - freqCars)
        {
            int pointIndex = Random.Range(0, carSpawnPoints.Length);
            // Above a speed of 35, the next interval varies by up to one second either way;
            // otherwise it is fixed.
            if (myGameController.tmpCarSpeed > 35f)
            {
                freqCars = Random.Range(-1f, 1f);
            }
            else freqCars = 0;

            Vector3 vec = new Vector3(carSpawnPoints[pointIndex].position.x, carSpawnPoints[pointIndex].position.y, carSpawnPoints[pointIndex].position.z + Random.Range(0, 20));
            // In mode 1, every spawn faces 180 degrees and needs isInsCar. In other modes, points
            // 0 and 1 always spawn facing 0, and the remaining points follow the mode 1 rule.
            if (gameMode == 1) //Random Game Mode 
            {
                if (myGameController.isInsCar)
                    GetArrCars(vec, 180f);
            }

            else
            {
                if (pointIndex < 2)
                {
                    GetArrCars(vec, 0f);
                }
                else
                {
                    if (myGameController.isInsCar)
                        GetArrCars(vec, 180f);
                }
            }
            // The timer resets even when no car was placed.
            lastTimeFreq = Time.time;
        }

        //Ana arabalara pin-pon arabaları arasindaki zaman mesafesi
        if (Time.time > lastTimeFreqOther + 3.5f + zorlukDerecesi)
        {
            // Runs every 3.5 + zorlukDerecesi seconds (4.8 with the default). It picks a side with
            // equal odds: x = -23 facing -90, or x = 60 facing 90.
            if (Random.Range(0, 2) == 1)
                GetArrCars(new Vector3(-23f, 0f, myGameController.platformDistance - 37), -90f);
            else
                GetArrCars(new Vector3(60f, 0f, myGameController.platformDistance - 31), 90f);

            lastTimeFreqOther = Time.time;
        }
    }
}
