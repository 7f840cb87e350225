/*
 * Removes its object vreme seconds after it starts, destroying it when UnistiUgasi is set and
 * otherwise deactivating it; in deactivate mode each re-enable restarts the timer.
 */
using UnityEngine;
using System.Collections;

public class unisti : MonoBehaviour {

    public float vreme;
    public bool UnistiUgasi;

	// Use this for initialization
	void Start () {
        StartCoroutine("Unisti");
	}

    void OnEnable()
    {
        if (!UnistiUgasi)
        {
            StartCoroutine("Unisti");
        }
    }

    IEnumerator Unisti()
    {

        yield return new WaitForSeconds(vreme);

        if (UnistiUgasi)
        { 
            Destroy(this.gameObject);
        }
        else
        {
            this.gameObject.SetActive(false);
        }

    }

}
