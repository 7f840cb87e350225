/*
 * Keeps one screen from Ekrani active: UpaliEkran swaps the old screen for the new one, and
 * UgasiSve hides it and resets to -1.
 */
using UnityEngine;

public class KontrolaEkranaZmija : MonoBehaviour {

	public GameObject[] Ekrani;
	private int prethodnoUpaljeniEkran=-1;

	public void UpaliEkran (int ekran)
	{
		// Requesting the already active screen does nothing, so the screen is not re-enabled.
		if (ekran != prethodnoUpaljeniEkran) {
			if(prethodnoUpaljeniEkran!=-1)
			{
				Ekrani[prethodnoUpaljeniEkran].SetActive(false);
			}
			Ekrani[ekran].SetActive(true);

			prethodnoUpaljeniEkran=ekran;
		}

	}


	public void UgasiSve()
	{
		if (prethodnoUpaljeniEkran != -1) {
			Ekrani[prethodnoUpaljeniEkran].SetActive(false);
		}

		prethodnoUpaljeniEkran = -1;
	}
}
