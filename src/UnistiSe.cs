/*
 * Destroys its own object vreme seconds after Start runs.
 */
using UnityEngine;

public class UnistiSe : MonoBehaviour
{
    public float vreme;

    void Start()
    {
        Destroy(gameObject, vreme);
    }

}
