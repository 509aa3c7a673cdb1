/*
 * An empty component that pop-ups receive and keep a reference to.
 */
using UnityEngine;

public class MapScreen : MonoBehaviour
{
}
