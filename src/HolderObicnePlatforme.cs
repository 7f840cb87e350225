/*
 * Moves the first inactive pooled child to the given position and activates it, then uses pomoc to
 * choose what PomociIMonsteriHolder places at the same spot.
 */
using UnityEngine;

public class HolderObicnePlatforme : MonoBehaviour {

	public GenerishiPomociIMonstere PomociIMonsteriHolder;
	
	public void NamestiNaPoziciji(Vector3 Pozicija, int pomoc)
	{	
		int i  = 0;
		for(; i < transform.childCount && transform.GetChild(i).gameObject.activeInHierarchy;i++);
		// When the pool is used up, the call returns here, so no extra object is placed either.
		if(i >= transform.childCount) return;
		transform.GetChild(i).position = Pozicija;
		transform.GetChild(i).gameObject.SetActive(true);
		
		// -2 places a feder, 0 calls PostaviNesto, and values above 20 call PostaviTacno with
		// pomoc-21 (22 gives 1); -1 adds nothing, and any other value passes a random 0..pomoc-1.
		if(pomoc==-2)
		{
			PomociIMonsteriHolder.PostaviFeder(Pozicija);
		}
		else if(pomoc==0)
		{
			PomociIMonsteriHolder.PostaviNesto(Pozicija);
		}
		else if(pomoc>20)
		{
			PomociIMonsteriHolder.PostaviTacno(pomoc-21,Pozicija);
		}
		else if(pomoc!=-1)
		{
			PomociIMonsteriHolder.PostaviTacnoProcenat(Random.Range(0,pomoc),Pozicija);
		}
	}
}
