/*
 * Sits on the parent of a level-up item's name. After the name is set, AdjustTextFunct breaks a
 * long name at its spaces into lines of at most maxZnakovaURedu characters, so it fits under the
 * item's icon. It does so for every TextMesh directly under this object (the name and its shadow,
 * where there is one); a single word longer than a line stays whole.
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
				rezultat += " " + reci[i];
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
