/*
 * Moves its object down at 15 units per second and destroys it once it has fully passed below the
 * camera's bottom edge.
 */
using UnityEngine;

public class CubePrefabMovement : MonoBehaviour
{
    float cameraHeight;
    float bodySize;

    void Update()
    {
        transform.Translate(Vector3.down * Time.deltaTime * 15f);
        if (transform.position.y < -cameraHeight - bodySize)
        {
            Destroy(gameObject);
        }
    }

    private void Start()
    {
        cameraHeight = Camera.main.orthographicSize;
        bodySize = transform.localScale.y / 2;
    }
}
