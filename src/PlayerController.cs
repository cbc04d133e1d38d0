/*
 * An empty behaviour with no Start or Update for the frame loop to call.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
}
