/*
 * Keeps the scene stocked with coins: each frame it counts objects tagged Coin and, while there
 * are fewer than maxCoin, spawns one near a randomly chosen entry.
 */
using UnityEngine;

public class SpawnerCoin : MonoBehaviour
{
    [System.Serializable]
    public class SpawnObjects
    {
        public GameObject coinPrefab;
        public Transform CenterPosition;
        public int xRange;
        public int zRange;
    }

    public SpawnObjects[] spawnPositions;
    public int maxCoin = 20;


    // Update is called once per frame
    void Update()
    {
        var allCoins = GameObject.FindGameObjectsWithTag("Coin");

        // At most one coin is added per frame, so refilling takes several frames.
        if(allCoins.Length < maxCoin)
        {
            Spawn();
        }
    }
    void Spawn()
    {
        int spawnPos = Random.Range(0, spawnPositions.Length);
        // Random X range for spawn
        int xPos = Random.Range((int)spawnPositions[spawnPos].CenterPosition.position.x - spawnPositions[spawnPos].xRange, 
            (int)spawnPositions[spawnPos].CenterPosition.position.x + spawnPositions[spawnPos].xRange);
        // Random Z range for spawn
        int zPos = Random.Range((int)spawnPositions[spawnPos].CenterPosition.position.z - spawnPositions[spawnPos].zRange,
            (int)spawnPositions[spawnPos].CenterPosition.position.z + spawnPositions[spawnPos].zRange);

        // Height and rotation come from the center transform, so only x and z vary.
        Instantiate(spawnPositions[spawnPos].coinPrefab, new Vector3(xPos,spawnPositions[spawnPos].CenterPosition.transform.position.y, zPos), spawnPositions[spawnPos].CenterPosition.rotation);
    }

}
