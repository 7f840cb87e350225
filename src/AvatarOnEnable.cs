/*
 * Defines a component whose OnEnable handler is empty, so enabling it does nothing.
 */
using UnityEngine;

public class AvatarOnEnable : MonoBehaviour
{
    void OnEnable()
    {
    }
}
