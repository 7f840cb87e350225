/*
 * Puts the kitchen's food on the plates and turns the row like a carousel. Each food object is
 * named "Hrana" + its kind + its number ("HranaFast2", "HranaPotions0"). Ordinary food never runs
 * out. A potion is shown only while kolicinaNamirnicaPotions (PlayerPrefsX, one count per potion,
 * the same counts the food shop fills) holds at least one. Eating a potion uses one up, and the
 * plates are filled again, so the next available food takes the place of a potion that ran out.
 * The arrows move the row by one plate.
 */
using UnityEngine;
using System.Collections.Generic;

public class KontrolaHraneNova : MonoBehaviour
{
	// The plates (the same as KitchenMain.foodSlots): the food a plate shows is its child 0.
	public Transform[] tanjiri;
	// Every food the kitchen has, in carousel order. Those not shown wait, switched off, under this object.
	public Transform[] hrane;

	// Kinds of food in the order of JednaHrana.tipHrane; the last one is the potions.
	private string[] tipoviHrane = new string[] {"Drinks", "Fast", "Fruits", "Meals", "Sweet", "Veggies", "Potions"};
	private const int tipPotions = 6;

	private List<JednaHrana> dostupneHrane = new List<JednaHrana>();
	private int prvaHrana = 0;

	void OnEnable()
	{
		// Counts may have changed in the food shop or the bedroom while the kitchen was off.
		PostaviHranu();
	}

	public void PojeoHranu(string imeHrane)
	{
		JednaHrana pojedena = NapraviHranu(imeHrane);
		int[] kolicine = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4);
		if(pojedena.tipHrane == tipPotions && pojedena.redniBrojHrane < kolicine.Length)
		{
			pojedena.kolicinaHrane = kolicine[pojedena.redniBrojHrane];
			if(pojedena.kolicinaHrane > 0)
			{
				pojedena.SmanjiKolicinuZaJedan();
			}
			kolicine[pojedena.redniBrojHrane] = pojedena.kolicinaHrane;
			PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", kolicine);
		}
		// KitchenMain has switched the eaten food off; it comes back on its plate unless it ran out.
		PostaviHranu();
	}

	// The row moves to the left: the food of the next plate comes to each plate, a new one from the right.
	public void StrelicaLevo()
	{
		prvaHrana++;
		PostaviHranu();
	}

	public void StrelicaDesno()
	{
		prvaHrana--;
		PostaviHranu();
	}

	private void PostaviHranu()
	{
		int[] kolicine = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4);

		dostupneHrane.Clear();
		for(int i = 0; i < hrane.Length; i++)
		{
			JednaHrana hrana = NapraviHranu(hrane[i].name);
			hrana.idHrane = i;
			// -1: ordinary food, there is always more
			hrana.kolicinaHrane = -1;
			if(hrana.tipHrane == tipPotions && hrana.redniBrojHrane < kolicine.Length)
			{
				hrana.kolicinaHrane = kolicine[hrana.redniBrojHrane];
			}
			if(hrana.kolicinaHrane != 0)
			{
				dostupneHrane.Add(hrana);
			}
			hrane[i].SetParent(transform, false);
			hrane[i].gameObject.SetActive(false);
		}

		if(dostupneHrane.Count == 0)
		{
			return;
		}
		prvaHrana = ((prvaHrana % dostupneHrane.Count) + dostupneHrane.Count) % dostupneHrane.Count;

		// With fewer foods than plates the last plates stay empty.
		for(int t = 0; t < tanjiri.Length && t < dostupneHrane.Count; t++)
		{
			Transform hrana = hrane[dostupneHrane[(prvaHrana + t) % dostupneHrane.Count].idHrane];
			hrana.SetParent(tanjiri[t], false);
			hrana.SetAsFirstSibling();
			hrana.localPosition = Vector3.zero;
			hrana.gameObject.SetActive(true);
		}
	}

	// "HranaPotions2" gives kind 6 (potions) and number 2; a kind not in the list gives -1 (ordinary food).
	private JednaHrana NapraviHranu(string ime)
	{
		JednaHrana hrana = new JednaHrana();
		hrana.tipHrane = -1;
		string ostatak = ime.StartsWith("Hrana") ? ime.Substring(5) : ime;
		for(int i = 0; i < tipoviHrane.Length; i++)
		{
			if(ostatak.StartsWith(tipoviHrane[i]))
			{
				hrana.tipHrane = i;
				ostatak = ostatak.Substring(tipoviHrane[i].Length);
				break;
			}
		}
		int broj = 0;
		for(int i = 0; i < ostatak.Length && char.IsDigit(ostatak[i]); i++)
		{
			broj = broj * 10 + (ostatak[i] - '0');
		}
		hrana.redniBrojHrane = broj;
		return hrana;
	}
}
