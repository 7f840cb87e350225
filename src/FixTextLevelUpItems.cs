/*
 * Sits on the parent of a level-up item's name. After the name is set, AdjustTextFunct breaks a
 * long name at its spaces into lines of at most maxZnakovaURedu characters, so it fits under the
 * item's icon. It does so for every TextMesh directly under this object (the name and its shadow,
 * where there is one); a single word longer than a line stays whole. Arabic (shaped, reversed) is
 * broken so that its lines read from the top in order.
 */
using UnityEngine;

public class FixTextLevelUpItems : MonoBehaviour
{
	public int maxZnakovaURedu = 12;

	public void AdjustTextFunct()
	{
		for(int i = 0; i < transform.childCount; i++)
		{
			TextMesh tekst = transform.GetChild(i).GetComponent<TextMesh>();
			if(tekst != null)
			{
				tekst.text = PrelomiTekst(tekst.text);
			}
		}
	}

	private string PrelomiTekst(string tekst)
	{
		string[] reci = tekst.Split(new char[] {' ', '\n'}, System.StringSplitOptions.RemoveEmptyEntries);
		// Arabic comes shaped for display, its words in reverse: the lines are filled from its last word (the first
		// read), each word put before the line's others, so the top line holds the first words.
		bool zdesna = System.Text.RegularExpressions.Regex.IsMatch(tekst, "[\u0600-\u06FF\uFB50-\uFDFF\uFE70-\uFEFF]");
		if(zdesna) System.Array.Reverse(reci);
		string rezultat = string.Empty;
		int duzinaReda = 0;
		for(int i = 0; i < reci.Length; i++)
		{
			if(duzinaReda == 0)
			{
				rezultat += reci[i];
				duzinaReda = reci[i].Length;
			}
			else if(duzinaReda + 1 + reci[i].Length <= maxZnakovaURedu)
			{
				rezultat = zdesna ? rezultat.Insert(rezultat.LastIndexOf('\n') + 1, reci[i] + " ") : rezultat + " " + reci[i];
				duzinaReda += 1 + reci[i].Length;
			}
			else
			{
				rezultat += "\n" + reci[i];
				duzinaReda = reci[i].Length;
			}
		}
		return rezultat;
	}
}
