/*
 * Keeps its children in a ring. NamestiNaPoziciji moves them one after another to new positions,
 * and SkocioNa hides the child that was landed on and shows the next one, wrapping from the last
 * child to the first.
 */
using UnityEngine;

public class HolderPojavljivanjePlatforme : MonoBehaviour {

	private Transform[] Deca;
	/// <summary>
	/// This is the index of the child that NamestiNaPoziciji moves next. It cycles through
	/// 0..childCount-1 whether or not that child is active.
	/// </summary>
	private int PomDeca;
	
	void Start () {
		Deca = new Transform[this.transform.childCount];
		for(int i=0;i< this.transform.childCount;i++)
		{
			Deca[i] = this.transform.GetChild(i);
			transform.GetChild(i).GetComponent<PojavljivanjePlatforma>().PostaviIndex(i);
		}
	}

	public void NamestiNaPoziciji(Vector3 Pozicija, int pomoc)
	{
		
		transform.GetChild(PomDeca).position = Pozicija;
		// Only pomoc 5 shows the child right away; any other value just moves it.
		if(pomoc == 5)
		{
			transform.GetChild(PomDeca).gameObject.SetActive(true);
		}
		
		PomDeca++;
		if(PomDeca == transform.childCount)
		{
			PomDeca = 0;
		}
	}
	
	public void SkocioNa(int index)
	{
		Debug.Log("Skocio na: "+index);
		
		// Deca is filled in Start, so it has to have run before this is called.
		Deca[index].gameObject.SetActive(false);
		int postaviNa;
		if(index == transform.childCount - 1)
		{
			postaviNa = 0;
		}
		else
		{
			postaviNa= index+1;
		}
		
		Deca[postaviNa].gameObject.SetActive(true);
		
	}
}
