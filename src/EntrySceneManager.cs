/*
 * A component with an empty Start, so attaching it adds no behaviour.
 */
using UnityEngine;

public class EntrySceneManager : MonoBehaviour {

    void Start()
    {
    }
}
