/*
 * Moves the object in a straight line toward destination at speed units a second each frame,
 * unless stopWalkingFlag is set.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    public bool stopWalkingFlag;
    public Vector3 destination;
    [Tooltip("Units a second")] public float speed;

    void Update()
    {
        if (!stopWalkingFlag)
        {
            transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }
}
