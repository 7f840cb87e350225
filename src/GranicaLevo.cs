/*
 * Same border logic as GranicaDesno: the first monkey entry, guarded by the static prviUdario
 * flag, stops that monkey. Each entry then resumes majmunDole if the collider is named exactly
 * "MajmunGore", and majmunGore otherwise.
 */
using UnityEngine;

public class GranicaLevo : MonoBehaviour

{
	
	public kretanjeMajmunaDole majmunDole;
	public kretanjeMajmunaGore majmunGore;
	

	void Start()
	{
		
		
	}
	
	void OnTriggerEnter2D(Collider2D collider){
		
		
		if(kontrolaMajmuni.prviUdario == false)
		{
			kontrolaMajmuni.prviUdario = true;
			
			if(collider.name.Contains("MajmunGore")){
				
				majmunGore.Stopiraj();
				
			}else if(collider.name.Contains("MajmunDole")){
				
				majmunDole.Stopiraj();
			}
		}
		
		
		if(collider.name == "MajmunGore")
		{
			majmunDole.NastaviKretnju();
		
		}
		else
		{
			
			majmunGore.NastaviKretnju();
		}
		
		
		
	}
}
