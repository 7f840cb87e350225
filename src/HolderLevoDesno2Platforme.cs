/*
 * Reuses its children as a pool: each call moves the first inactive child to the given position,
 * activates it and makes its Animator run slightly faster.
 */
using UnityEngine;

public class HolderLevoDesno2Platforme : MonoBehaviour {


	public void NamestiNaPoziciji(Vector3 Pozicija, int pomoc)
	{
		int i  = 0;
		for(; i < transform.childCount && transform.GetChild(i).gameObject.activeInHierarchy;i++);
		if(i >= transform.childCount) return;
		transform.GetChild(i).position = Pozicija;
		transform.GetChild(i).gameObject.SetActive(true);
		// The speed grows by 0.02 to 0.04 away from zero and keeps its sign, so 1 becomes about
		// 1.03, while a speed of 0 goes to the negative branch.
		if(transform.GetChild(i).GetComponent<Animator>().speed >0)
		{
			transform.GetChild(i).GetComponent<Animator>().speed += Random.Range(0.02f,0.04f);
		}
		else
		{
			transform.GetChild(i).GetComponent<Animator>().speed -= Random.Range(0.02f,0.04f);		
		}
	}
}
