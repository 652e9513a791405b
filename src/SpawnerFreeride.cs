/*
 * Places maxNumber copies of prefabs at random when the scene starts. Each copy picks a random
 * SpawnObjects entry, then a random whole-number x and z within that entry's ranges around its
 * centre. It keeps the centre's height and rotation.
 */
using UnityEngine;

public class SpawnerFreeride : MonoBehaviour
{
    public SpawnObjects[] spawnPositions;
    public int maxNumber = 5;

    void Start()
    {
        GameObject[] go = GameObject.FindGameObjectsWithTag("Coin");

        for (int i = 0; i < maxNumber; i++)
            Spawn();
    }

    void Spawn()
    {
        // spawnPositions must hold at least one entry for this index to exist.
        int rn = Random.Range(0, spawnPositions.Length);

        // The centre is truncated to int, and the int Range excludes its upper end. A centre x of
        // 10.7 with xRange 5 gives 5 to 14.
        int rnX = Random.Range((int)spawnPositions[rn].CenterPosition.position.x - spawnPositions[rn].xRange, (int)spawnPositions[rn].CenterPosition.position.x + spawnPositions[rn].xRange);
        int rnZ = Random.Range((int)spawnPositions[rn].CenterPosition.position.z - spawnPositions[rn].zRange, (int)spawnPositions[rn].CenterPosition.position.z + spawnPositions[rn].zRange);

        GameObject obj = (GameObject)Instantiate(spawnPositions[rn].freeridePrefab, new Vector3(rnX, spawnPositions[rn].CenterPosition.transform.position.y, rnZ), spawnPositions[rn].CenterPosition.rotation);
    }

    [System.Serializable]
    public class SpawnObjects
    {
        public GameObject freeridePrefab;
        public Transform CenterPosition;
        public int xRange;
        public int zRange;
    }
}
