/*
 * Reuses its children as a pool: each call moves the first inactive child to the given position
 * and activates it.
 */
using UnityEngine;

public class HolderGoreDolePlatforme : MonoBehaviour {

	public void NamestiNaPoziciji(Vector3 Pozicija, int pomoc)
	{
		int i  = 0;
		for(; i < transform.childCount && transform.GetChild(i).gameObject.activeInHierarchy;i++);
		if(i >= transform.childCount) return;
		transform.GetChild(i).position = Pozicija;
		transform.GetChild(i).gameObject.SetActive(true);
	}
}
