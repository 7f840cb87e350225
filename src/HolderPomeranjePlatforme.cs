/*
 * Pools moving platforms. NamestiNaPoziciji activates the first inactive child at a position and
 * sets a height limit 15 units above it. SkocioNa shows the next child near the top of the view
 * while spawns stay below that limit.
 */
using UnityEngine;

public class HolderPomeranjePlatforme : MonoBehaviour {

	public GameObject TapMove;
	
	private Transform[] Deca;
	
	
	void Start () {
		Deca = new Transform[this.transform.childCount];
		for(int i=0;i< this.transform.childCount;i++)
		{
			Deca[i] = this.transform.GetChild(i);
			transform.GetChild(i).GetComponent<PomeranjePlatforma>().PostaviIndex(i);
		}
	}
	
	private float visina;
	private float TrenutnaVisina;

	public void NamestiNaPoziciji(Vector3 Pozicija, int pomoc)
	{
		int i  = 0;
		for(; i < transform.childCount && transform.GetChild(i).gameObject.activeInHierarchy;i++);
		if(i >= transform.childCount) return;
		transform.GetChild(i).position = Pozicija;
		transform.GetChild(i).gameObject.SetActive(true);
		
		transform.GetChild(i).SendMessage("UgasiStrelice");
		
		visina = Pozicija.y+15;
	}
	
	public void SkocioNa(int index)
	{
		// TrenutnaVisina is the height of the last spawn made here. For example, a placement at
		// y=10 sets a limit of 25, and spawning stops after one lands at 25 or higher.
		if(TrenutnaVisina < visina)
		{
			int postaviNa;
			if(index == transform.childCount - 1)
			{
				postaviNa = 0;
			}
			else
			{
				postaviNa= index+1;
			}
			
			TrenutnaVisina = 	 Camera.main.ScreenToWorldPoint(new Vector3(0,Screen.height*7f/8f,0)).y;
			
			Deca[postaviNa].position = new Vector3(-2,TrenutnaVisina,0);
			Deca[postaviNa].gameObject.SetActive(true);
			// The hint shows only while the TapMove key is absent, and setting the key makes it a
			// one-time display.
			if(!PlayerPrefs.HasKey("TapMove"))
			{
				TapMove.transform.position = new Vector3(0, TrenutnaVisina-1, 0);
				TapMove.SetActive(true);
				
				PlayerPrefs.SetString("TapMove", "aaa");
			}
		}
	}
}
