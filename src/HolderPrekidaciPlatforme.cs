/*
 * Pools switch platforms the same way the other holders do, and keeps a switch state that
 * PromeniStanje steps back and forth between 0 and 2.
 */
using UnityEngine;

public class HolderPrekidaciPlatforme : MonoBehaviour {

	/// <summary>
	/// This is static, so every instance and every reader shares it, while naGore belongs to each
	/// instance.
	/// </summary>
	public static int StanjePrekidaci = 0;
	private bool naGore = true;
	

	public void NamestiNaPoziciji(Vector3 Pozicija, int pomoc)
	{
		int i  = 0;
		for(; i < transform.childCount && transform.GetChild(i).gameObject.activeInHierarchy;i++);
		if(i >= transform.childCount) return;
		transform.GetChild(i).position = Pozicija;
		transform.GetChild(i).gameObject.SetActive(true);
	}
	

	/// <summary>
	/// Bounces the state, so starting from 0 it goes 1, 2, 1, 0, 1, 2 and so on, flipping naGore at
	/// each end.
	/// </summary>
	public void PromeniStanje()
	{
		if(naGore && StanjePrekidaci < 2)
		{
			StanjePrekidaci++;
		}
		else if(naGore && StanjePrekidaci == 2)
		{
			naGore = false;
			StanjePrekidaci = 1;
		}
		else if(!naGore && StanjePrekidaci>0)
		{
			StanjePrekidaci--;
		}
		else if(!naGore && StanjePrekidaci==0)
		{
			StanjePrekidaci = 1;
			naGore = true;
		}
		
		Debug.Log("StanjePrekidaci: "+StanjePrekidaci);
	}
	
	
}
