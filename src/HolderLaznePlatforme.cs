using UnityEngine;

public class HolderLaznePlatforme : MonoBehaviour {

	public void NamestiNaPoziciji(Vector3 Pozicija, int pomoc)
	{
		int i  = 0;
		for(; transform.GetChild(i).gameObject.activeInHierarchy;i++);
		transform.GetChild(i).position = Pozicija;
		transform.GetChild(i).gameObject.SetActive(true);
	}
}
