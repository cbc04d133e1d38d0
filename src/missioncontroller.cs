/*
 * An empty behaviour, giving the frame loop no Start or Update to call.
 */
using UnityEngine;

public class missioncontroller : MonoBehaviour
{
}
