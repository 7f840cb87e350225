/*
 * Listens through the phone's microphone so the pet can say back what it heard. ProveriSlushanje
 * opens the microphone and waits up to vremeProvere seconds for a sound louder than pragGlasnoce;
 * the answer goes to the listening object (AnimController's obj4Listening, which carries
 * slusanjeIsmaranje) as ProverioSlushanje(bool). When it heard something, Snimaj records from that
 * moment until tisinaZaKraj seconds of quiet, or najduzeSnimanje seconds at most. The recording is
 * then played through this object's AudioSource at the higher pitch visinaGlasa, and the listening
 * object is told how long it lasts with Pushtam(seconds). A microphone that stops during the
 * recording ends it with PrekiniSlushanje(). While it records, VratiDaLiSnima() is true and
 * SoundController keeps the game's own sounds quiet. The microphone closes as soon as the
 * listening object is switched off.
 */
using UnityEngine;

public class MicControlC : MonoBehaviour
{
	public float pragGlasnoce = 0.02f;
	public float vremeProvere = 2f;
	public float tisinaZaKraj = 0.7f;
	public float najduzeSnimanje = 5f;
	public float visinaGlasa = 1.5f;

	private const int frekvencija = 16000;

	private enum Stanje { Ceka, Proverava, Snima }
	private Stanje stanje = Stanje.Ceka;

	private AudioClip mikrofon;
	// Positions in samples of the microphone's clip.
	private int procitano;
	private int pocetakGlasa;
	private int poslednjiGlas;

	public bool VratiDaLiSnima()
	{
		return stanje == Stanje.Snima;
	}

	public void ProveriSlushanje()
	{
		Zatvori();
		if (Microphone.devices.Length == 0)
		{
			Slusanje().ProverioSlushanje(false);
			return;
		}
		// Long enough for the whole check and the longest recording after it.
		mikrofon = Microphone.Start(null, false, Mathf.CeilToInt(vremeProvere + najduzeSnimanje) + 1, frekvencija);
		procitano = 0;
		stanje = Stanje.Proverava;
	}

	public void Snimaj()
	{
		if (stanje == Stanje.Proverava)
		{
			stanje = Stanje.Snima;
		}
	}

	void Update()
	{
		if (stanje == Stanje.Ceka)
		{
			return;
		}
		slusanjeIsmaranje slusanje = Slusanje();
		if (!slusanje.gameObject.activeInHierarchy)
		{
			// Listening was forbidden (a tap, a full screen, sleep...): nobody waits for an answer.
			Zatvori();
			return;
		}
		if (!Microphone.IsRecording(null))
		{
			bool snimao = stanje == Stanje.Snima;
			Zatvori();
			if (snimao)
			{
				slusanje.PrekiniSlushanje();
			}
			else
			{
				slusanje.ProverioSlushanje(false);
			}
			return;
		}

		int pozicija = Microphone.GetPosition(null);
		bool glasno = Glasno(procitano, pozicija);
		int pocetak = procitano;
		procitano = pozicija;

		if (stanje == Stanje.Proverava)
		{
			if (glasno)
			{
				pocetakGlasa = pocetak;
				poslednjiGlas = pozicija;
				// slusanjeIsmaranje answers with Snimaj().
				slusanje.ProverioSlushanje(true);
			}
			else if (pozicija >= vremeProvere * frekvencija)
			{
				Zatvori();
				slusanje.ProverioSlushanje(false);
			}
		}
		else
		{
			if (glasno)
			{
				poslednjiGlas = pozicija;
			}
			if (pozicija - poslednjiGlas >= tisinaZaKraj * frekvencija || pozicija - pocetakGlasa >= najduzeSnimanje * frekvencija)
			{
				Ponovi(slusanje, pozicija);
			}
		}
	}

	// The pet says back what was recorded, from a tenth of a second before the first loud moment to a tenth after the last one.
	private void Ponovi(slusanjeIsmaranje slusanje, int pozicija)
	{
		int pocetak = System.Math.Max(0, pocetakGlasa - frekvencija / 10);
		int kraj = System.Math.Min(pozicija, poslednjiGlas + frekvencija / 10);
		float[] glas = new float[kraj - pocetak];
		mikrofon.GetData(glas, pocetak);
		Zatvori();

		AudioClip snimak = AudioClip.Create("Ponavljanje", glas.Length, 1, frekvencija, false);
		snimak.SetData(glas, 0);
		AudioSource izvor = GetComponent<AudioSource>();
		if (izvor == null)
		{
			izvor = gameObject.AddComponent<AudioSource>();
		}
		izvor.clip = snimak;
		izvor.pitch = visinaGlasa;

		float trajanje = snimak.length / visinaGlasa;
		Debug.Log("Ponavlja sta je cuo: " + trajanje.ToString("0.00") + " s");
		slusanje.Pushtam(trajanje);
		izvor.Play();
	}

	// Whether the samples from od to dokle are, on average (RMS), louder than pragGlasnoce.
	private bool Glasno(int od, int dokle)
	{
		if (dokle <= od)
		{
			return false;
		}
		float[] uzorci = new float[dokle - od];
		mikrofon.GetData(uzorci, od);
		float zbir = 0f;
		for (int i = 0; i < uzorci.Length; i++)
		{
			zbir += uzorci[i] * uzorci[i];
		}
		return System.Math.Sqrt(zbir / uzorci.Length) > pragGlasnoce;
	}

	private void Zatvori()
	{
		if (mikrofon != null)
		{
			Microphone.End(null);
			mikrofon = null;
		}
		stanje = Stanje.Ceka;
	}

	private slusanjeIsmaranje Slusanje()
	{
		return AnimController.AnimCtrl.obj4Listening.GetComponent<slusanjeIsmaranje>();
	}

	void OnDisable()
	{
		Zatvori();
	}
}
