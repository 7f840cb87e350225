/*
 * Tracks which entry of dijaloziSvi is shown and mirrors it in the static DijalogPrikazan flag.
 */
using UnityEngine;

public class KontrolaDijalogaZmija : MonoBehaviour {

	public GameObject[] dijaloziSvi;
	private int prethodnoUpaljeniDijalog=-1;
	public static bool DijalogPrikazan=false;
	// Use this for initialization
	void Awake () {
		DijalogPrikazan=false;

	}

	public void UpaliEkran (int ekran)
	{

	}

	/// <summary>
	/// Hides the previously shown dialog before activating the new one, so this method leaves one
	/// dialog active. An index outside the array throws.
	/// </summary>
	public void PrikaziDijalog(int dijalog)
	{
		if (prethodnoUpaljeniDijalog != -1) {
			dijaloziSvi[prethodnoUpaljeniDijalog].SetActive(false);
		}

		dijaloziSvi [dijalog].SetActive (true);
		prethodnoUpaljeniDijalog = dijalog;
		DijalogPrikazan = true;
	}

	public void UgasioSeDijalog()
	{
		ProveriDijaloge ();
	}

	/// <summary>
	/// Rebuilds the state by scanning the active children of this transform; if several are active,
	/// the last one wins. That child index is later used to index dijaloziSvi, so both must list
	/// the dialogs in the same order.
	/// </summary>
	private void ProveriDijaloge()
	{
		prethodnoUpaljeniDijalog=-1;
		DijalogPrikazan = false;
		
		for(int i=0;i<this.transform.childCount;i++)
		{
			if(this.transform.GetChild(i).gameObject.activeInHierarchy)
			{
				Debug.Log("prikazan je dijalog: "+this.transform.GetChild(i).name);
				DijalogPrikazan=true;
				prethodnoUpaljeniDijalog=i;
			}
		}
		
	}
}
