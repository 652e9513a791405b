using UnityEngine;

/// <summary>
/// Traffic spawner on the player's vehicle, disabled until GameManager enables it in traffic mode.
/// While enabled it keeps maxVehicle vehicles tagged Traffic placed around the vehicle.
/// </summary>
public class CreateAIVehicle : MonoBehaviour
{
    public GameObject[] vehiclePrefabs;
    public int maxVehicle = 10;
    public int xRange = 100;
    public int zRange = 100;

    void Update()
    {
        // Adds at most one vehicle per frame, counted by tag as SpawnerCoin counts its coins.
        if (GameObject.FindGameObjectsWithTag("Traffic").Length < maxVehicle)
        {
            Spawn();
        }
    }

    void Spawn()
    {
        GameObject prefab = vehiclePrefabs[Random.Range(0, vehiclePrefabs.Length)];
        int xPos = Random.Range((int)transform.position.x - xRange, (int)transform.position.x + xRange);
        int zPos = Random.Range((int)transform.position.z - zRange, (int)transform.position.z + zRange);

        Instantiate(prefab, new Vector3(xPos, transform.position.y, zPos), transform.rotation);
    }
}
