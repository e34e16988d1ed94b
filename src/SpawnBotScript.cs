/*
 * Keeps up to 30 drones alive: each frame below the cap it spawns one at a random integer point, x
 * from -100 to 99 and y from -60 to 59; Bot1Script lowers currentCount on each kill.
 */
using UnityEngine;

public class SpawnBotScript : MonoBehaviour
{
    private int max = 30;
    public int currentCount;
    public Transform Drone;
    void Start()
    {

    }
    void Update()
    {
        if (currentCount < max)
        {
            Vector3 position = new Vector3(Random.Range(-100, 100), Random.Range(-60, 60), 0);
            Quaternion rotation = Quaternion.Euler(0, 90, 90);

            Instantiate(Drone, position, rotation);

            currentCount++;
        }
    }
}
