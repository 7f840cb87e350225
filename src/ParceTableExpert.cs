/*
 * Draws one board cell by keeping at most one child sprite from Deca active and tinting it with a
 * colour from bojeSve. UkljuciDeo maps each TipParceta value to a fixed child index from 0 to 38,
 * so Deca needs at least 39 entries, and PraznoPolje clears the cell. prethodnoUkljuceno remembers
 * the active child, so a change only switches off the old object and switches on the new one.
 */
using UnityEngine;

public class ParceTableExpert : MonoBehaviour {
	public GameObject[] Deca;

	public Color[] bojeSve;

	/// <summary>
	/// -1 means no child is active.
	/// </summary>
	private int prethodnoUkljuceno = -1;


public void UkljuciDete(int dete, int boja){
			// Only a change of child toggles objects; the colour below is still reapplied on every
			// call.
			if(prethodnoUkljuceno != dete){
				if(prethodnoUkljuceno != -1){
					Deca[prethodnoUkljuceno].SetActive(false);
				}
			Deca[dete].SetActive(true);
			prethodnoUkljuceno = dete;
		}
			// Child 31 (HranaSpec2Levo) is never tinted and keeps its own sprite colour.
			if(dete != 31){
				Deca[dete].GetComponent<SpriteRenderer>().color = bojeSve[boja];
			}

	}

	/// <summary>
	/// Resetting to -1 makes the next UkljuciDete activate its child even if it is the one just
	/// hidden.
	/// </summary>
	private void IskljuciSve(){
		if(prethodnoUkljuceno != -1){
				Deca[prethodnoUkljuceno].SetActive(false);
	prethodnoUkljuceno = -1;
		}
	}
	/// <summary>
	/// Example: RepGore turns on child 26 tinted bojeSve[boja]. A value with no branch here leaves
	/// the cell unchanged.
	/// </summary>
	public void UkljuciDeo(TipParceta deo, int boja){
		if(deo == TipParceta.NormalnoDesno){
			UkljuciDete (0, boja);
		}else
		if(deo == TipParceta.NormalnoLevo){
			UkljuciDete (1,  boja);
		}else
		if(deo == TipParceta.NormalnoGore){
			UkljuciDete (2,  boja);
		}else
		if(deo == TipParceta.NormalnoDole){
			UkljuciDete (3,  boja);
		}else
		if(deo == TipParceta.Krivina1){
			UkljuciDete (4,  boja);
		}else
		if(deo == TipParceta.Krivina2){
			UkljuciDete (5,  boja);
		}else
		if(deo == TipParceta.Krivina3){
			UkljuciDete (6,  boja);
		}else
		if(deo == TipParceta.Krivina4){
			UkljuciDete (7,  boja);
		}else
		if(deo == TipParceta.PojedenoDesno){
			UkljuciDete (8,  boja);
		}else
		if(deo == TipParceta.PojedenoLevo){
			UkljuciDete (9,  boja);
		}else
		if(deo == TipParceta.PojedenoGore){
			UkljuciDete (10,  boja);
		}else
		if(deo == TipParceta.PojedenoDole){
			UkljuciDete (11,  boja);
		}else
		if(deo == TipParceta.PojedenoKrivina1){
			UkljuciDete (12,  boja);
		}else
		if(deo == TipParceta.PojedenoKrivina2){
			UkljuciDete (13,  boja);
		}else
		if(deo == TipParceta.PojedenoKrivina3){
			UkljuciDete (14,  boja);
		}else
		if(deo == TipParceta.PojedenoKrivina4){
			UkljuciDete (15,  boja);
		}else
		if(deo == TipParceta.GlavaDesno){
			UkljuciDete (16,  boja);
		}else
		if(deo == TipParceta.GlavaLevo){
			UkljuciDete (17,  boja);
		}else
		if(deo == TipParceta.GlavaGore){
			UkljuciDete (18,  boja);
		}else
		if(deo == TipParceta.GlavaDole){
			UkljuciDete (19,  boja);
		}else
		if(deo == TipParceta.GlavaPojedenoDesno){
			UkljuciDete (20,  boja);
		}else
		if(deo == TipParceta.GlavaPojedenoLevo){
			UkljuciDete (21,  boja);
		}else
		if(deo == TipParceta.GlavaPojedenoGore){
			UkljuciDete (22,  boja);
		}else
		if(deo == TipParceta.GlavaPojedenoDole){
			UkljuciDete (23,  boja);
		}else
		if(deo == TipParceta.RepDesno){
			UkljuciDete (24, boja);
		}else
		if(deo == TipParceta.RepLevo){
			UkljuciDete (25, boja);
		}else
		if(deo == TipParceta.RepGore){
			UkljuciDete (26,  boja);
		}else
		if(deo == TipParceta.RepDole){
			UkljuciDete (27,  boja);
		}
		else
		if(deo == TipParceta.Hrana){
			UkljuciDete (28,  boja);
		}else
		if(deo == TipParceta.HranaSpec1Levo){
			UkljuciDete (29,  boja);
		}else
		if(deo == TipParceta.HranaSpec1Desno){
			UkljuciDete (30,  boja);
		}else
		if(deo == TipParceta.HranaSpec2Levo){
			UkljuciDete (31,  boja);
		}else
		if(deo == TipParceta.HranaSpec2Desno){
			UkljuciDete (32, boja);
		}else
		if(deo == TipParceta.HranaSpec3Levo){
			UkljuciDete (33,  boja);
		}else
		if(deo == TipParceta.HranaSpec3Desno){
			UkljuciDete (34,  boja);
		}else
		if(deo == TipParceta.HranaSpec4Levo){
			UkljuciDete (35,  boja);
		}else
		if(deo == TipParceta.HranaSpec4Desno){
			UkljuciDete (36,  boja);
		}else
		if(deo == TipParceta.HranaSpec5Levo){
			UkljuciDete (37,  boja);
		}else
		if(deo == TipParceta.HranaSpec5Desno){
			UkljuciDete (38,  boja);
		}else
		if(deo == TipParceta.PraznoPolje){
			IskljuciSve();
		}
	}
}
