/*
 * A MonoBehaviour with empty Start and Update methods.
 */
using UnityEngine;
using UnityEngine.Events;

public class PeekingGame : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
