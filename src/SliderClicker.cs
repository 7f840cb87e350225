/*
 * Sits on the first child of a full screen and turns taps on the screen's list into messages to the
 * screen (this object's parent). The list is this object's first child, and its children are the
 * numbered buttons. A press and release on the same button sends ButtonClicked(n), where n is the
 * button's place in the list counted from 1 (a hidden button keeps its place). A button named
 * "XButton" or "BackButton" anywhere under this object sends XButtonClicked or BackButtonClicked
 * instead. With dozvoljenSwipe a drag moves the list up and down, and is then no tap. The list
 * shows vidljivihElemenata rows of brojElemenata, razmakElemenata apart, and stops at its ends.
 */
using UnityEngine;

public class SliderClicker : MonoBehaviour
{
	public bool dozvoljenSwipe;
	public int brojElemenata;
	public int vidljivihElemenata = 8;
	public float razmakElemenata = 1f;

	private float granica_za_klik = .3f;

	private Transform pritisnuto_dugme;
	private bool prst_dole;
	private bool potencijalni_klik;
	private Vector3 pocetna_pozicija_misa;
	private float pocetna_pozicija_liste;

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			pritisnuto_dugme = null;
			prst_dole = false;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit) && PodOvim(hit.transform))
			{
				pritisnuto_dugme = Dugme(hit.transform);
				prst_dole = true;
				potencijalni_klik = true;
				pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				pocetna_pozicija_liste = transform.GetChild(0).localPosition.y;
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{
			if (prst_dole && potencijalni_klik && pritisnuto_dugme != null)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit) && Dugme(hit.transform) == pritisnuto_dugme)
				{
					Kliknuto_Dugme(pritisnuto_dugme);
				}
			}
			prst_dole = false;
			pritisnuto_dugme = null;
		}
		else if (prst_dole && dozvoljenSwipe)
		{
			Vector3 trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			float razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
			float razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;
			if (Mathf.Abs(razlika_po_x) > granica_za_klik || Mathf.Abs(razlika_po_y) > granica_za_klik)
			{
				potencijalni_klik = false;
			}
			if (!potencijalni_klik)
			{
				// Rows go down the screen, so the list moves up to show the lower ones.
				float najvise = System.Math.Max(0, brojElemenata - vidljivihElemenata) * razmakElemenata;
				Transform lista = transform.GetChild(0);
				lista.localPosition = new Vector3(lista.localPosition.x, Mathf.Clamp(pocetna_pozicija_liste + razlika_po_y, 0, najvise), lista.localPosition.z);
			}
		}
	}

	private void Kliknuto_Dugme(Transform dugme)
	{
		if (dugme.name == "XButton")
		{
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			transform.parent.SendMessage("XButtonClicked");
		}
		else if (dugme.name == "BackButton")
		{
			SoundController.sc.PlaySound(SoundIndex.zvuk_close);
			transform.parent.SendMessage("BackButtonClicked");
		}
		else
		{
			transform.parent.SendMessage("ButtonClicked", dugme.GetSiblingIndex() + 1);
		}
	}

	// The button that t is or lies in, or null when t is no button of this object.
	private Transform Dugme(Transform t)
	{
		Transform lista = transform.GetChild(0);
		while (t != null && t != transform)
		{
			if (t.name == "XButton" || t.name == "BackButton" || t.parent == lista)
			{
				return t;
			}
			t = t.parent;
		}
		return null;
	}

	private bool PodOvim(Transform t)
	{
		while (t != null)
		{
			if (t == transform)
			{
				return true;
			}
			t = t.parent;
		}
		return false;
	}
}
