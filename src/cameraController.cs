/*
 * Follows the player at the fixed offset it had at Start, re-applied every frame.
 */
using UnityEngine; 

public class cameraController : MonoBehaviour
{
    private Vector3 offset;
	public GameObject player;

    void Start ()
    {
        offset = transform.position - player.transform.position;
    }

    void Update ()
    {
        transform.position = player.transform.position + offset;
    }
}
