/*
 * The coin counter button. Its background (pozadina) is stretched to the number of digits of the
 * coin count, so the number always fits inside: the background as placed fits three digits, and
 * each digit more or less adds or takes sirinaCifre. The number itself is written by the scripts
 * that own the labels (CoinsController counts it up in the rooms, Manager sets it in its game).
 */
using UnityEngine;

public class CoinsHolderButton : MonoBehaviour
{
	public Transform pozadina;
	public float sirinaCifre = 0.25f;

	private Vector3 pocetnaVelicina;
	private bool zapamcenaVelicina = false;

	// The coin count has changed (it is already in ConstSet and PlayerPrefs).
	public void ChangeCoinsNumber()
	{
		setButtonSize(ConstSet.coinsCount);
	}

	public void setButtonSize(int coinsCount)
	{
		if(pozadina == null)
		{
			return;
		}
		if(!zapamcenaVelicina)
		{
			pocetnaVelicina = pozadina.localScale;
			zapamcenaVelicina = true;
		}
		int brojCifara = coinsCount.ToString().Length;
		pozadina.localScale = new Vector3(pocetnaVelicina.x + (brojCifara - 3) * sirinaCifre, pocetnaVelicina.y, pocetnaVelicina.z);
	}
}
