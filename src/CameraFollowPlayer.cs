using UnityEngine;

public class CameraFollowPlayer : MonoBehaviour
{
    private Transform player;

    void Start()
    {
        player = GameObject.Find("Player").transform;
    }

    // Runs only while enabled, after the Player has moved this frame. The camera keeps its own z.
    void LateUpdate()
    {
        transform.position = new Vector3(player.position.x, player.position.y, transform.position.z);
    }
}
