/*
 * Spawns copies of cubeModel above the view at a random size and horizontal position, and shortens
 * the gap between spawns as the time since level load grows.
 */
using UnityEngine;

public class CreateCubes : MonoBehaviour
{
    public float blockSpeed = 15f;
    float spawnInterval = 3f;
    float cameraWidth;
    float createCubeTimer = 3f;

    public GameObject cubeModel;

    private void Start()
    {
        // Half the visible width of the orthographic camera, in world units.
        cameraWidth = Camera.main.aspect * Camera.main.orthographicSize;
    }

    void Update()
    {
        if (Time.timeSinceLevelLoad > createCubeTimer)
        {
            // The first spawn comes at 3 s. Each spawn schedules the next one using the interval
            // set at the previous spawn, so a spawn at 12 s sets the next for 14.5 s and only then
            // switches to 2 s.
            createCubeTimer = Time.timeSinceLevelLoad + spawnInterval;
            Cubes();
            if (Time.timeSinceLevelLoad > 5f && Time.timeSinceLevelLoad < 10f)
            {
                spawnInterval = 2.5f;
            }
            else if (Time.timeSinceLevelLoad >= 10f && Time.timeSinceLevelLoad < 15f)
            {
                spawnInterval = 2f;
            } else if (Time.timeSinceLevelLoad >= 15f && Time.timeSinceLevelLoad < 20f)
            {
                spawnInterval = 1.5f;
            }
            else if (Time.timeSinceLevelLoad >= 20f && Time.timeSinceLevelLoad < 25f)
            {
                spawnInterval = 1.5f;
            }
            else if (Time.timeSinceLevelLoad >= 25f)
            {
                spawnInterval = 1f;
            }
        }
    }

    void Cubes()
    {
        GameObject prefab = Instantiate(cubeModel);
        prefab.transform.localScale = Vector3.one * Random.Range(0.5f, 3f);
        // Half the size keeps the whole cube inside ±cameraWidth. For example, a scale of 2 gives
        // x in [-w+1, w-1] and y = 6.
        float half = prefab.transform.localScale.x / 2;
        prefab.transform.position = new Vector3(Random.Range(-cameraWidth + half, cameraWidth - half), 5f + half, 0f);
        prefab.transform.parent = transform;
    }
}
