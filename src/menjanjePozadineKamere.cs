/*
 * Fades the background sprite from boja[brojac] to boja[brojac1] over about one second after each
 * PromeniBojuPozadine call. The indices and the start flag are static so menjanjePozadinePrepreka
 * can follow them.
 */
using UnityEngine;

public class menjanjePozadineKamere : MonoBehaviour {

	public Color[] boja;
	public Camera kamera;
	public bool promeniBoju=false;
	private float duration=1.0f;
	public SpriteRenderer pozadina;
	private float t=0;

	public static bool menjanjebojePrepreka=false;

	public static int brojac=0;

	public static int brojac1=1;

	void OnEnable () {
		brojac=0;
		brojac1=1;
	}

	// Update is called once per frame
	void Update () {

		if (promeniBoju) {
			pozadina.color=Color.Lerp(boja[brojac],boja[brojac1],t);

				if(t<1.0f)
				{
					t+=Time.deltaTime/duration;
				}
				else
				{
					promeniBoju=false;
					t=0f;
				}
			
		}
		 
	
	}

	/// <summary>
	/// Advances both indices, wrapping brojac from 24 to 0 and brojac1 from 25 to 1. For example,
	/// 23→24 is followed by 0→1, so boja needs 25 colours.
	/// </summary>
	public void PromeniBojuPozadine(int poruka)
	{
		promeniBoju=true;
		menjanjebojePrepreka=true;
		brojac+=1;
		brojac1+=1;

		if (brojac==24) {
			brojac=0;
				}

		if (brojac1==25) {
			brojac1=1;
		}
	}

}
