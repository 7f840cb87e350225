/*
 * Spawns pickups at a point handed in by the caller, using two entry points. PostaviNesto rolls a
 * number whose range widens with height and maps it through fixed bands to one placer.
 * PostaviTacnoProcenat takes a chosen kind instead, and places it only if a height-scaled roll
 * falls under that kind's threshold. Each placer lifts the point by its own y offset and passes it
 * to the matching holder's NamestiNaPoziciji.
 */
using UnityEngine;

public class GenerishiPomociIMonstere : MonoBehaviour {

	/// <summary>
	/// These are set in the Inspector, and each placer below forwards to exactly one of them.
	/// </summary>
	public SveKoske KoskeHolder;
	public RaketeSve RaketeHolder1;
	public FederiSve FederiHolder1;
	public TrampolineSve TrampolineHolder1;
	public EliseSve EliseHolder1;
	public MagnetiSve MagnetiHolder1;
	public StitoviSve StitoviHolder1;
	public DupliPoeniSve DupliHolder1;
	public MonsteriSve MonsteriHolder1;

	// Use this for initialization
	void Start () {
	
	}

	public void PostaviNesto(Vector3 Pozicija) {
		int tmpBroj = 0;

		// Higher y widens the roll, so fewer rolls land in the item bands below 100. At y 50 the
		// roll is 0 to 199, so half of the rolls give something. At y 2000 the roll is 0 to 1299,
		// so fewer than 8 percent do.
		if (Pozicija.y < 100.0f)
		{
			tmpBroj = Random.Range(0, 200);
		}
		else if (Pozicija.y < 200.0f)
		{
			tmpBroj = Random.Range(0, 250);
		}
		else if (Pozicija.y < 400.0f)
		{
			tmpBroj = Random.Range(0, 300);
		}
		else if (Pozicija.y < 600.0f)
		{
			tmpBroj = Random.Range(0, 450);
		}
		else if (Pozicija.y < 800.0f)
		{
			tmpBroj = Random.Range(0, 600);
		}
		else if (Pozicija.y < 1000.0f)
		{
			tmpBroj = Random.Range(0, 750);
		}
		else if (Pozicija.y < 1100.0f)
		{
			tmpBroj = Random.Range(0, 850);
		}
		else if (Pozicija.y < 1300.0f)
		{
			tmpBroj = Random.Range(0, 900);
		}
		else if (Pozicija.y < 1500.0f)
		{
			tmpBroj = Random.Range(0, 1000);
		}
		else
		{
			tmpBroj = Random.Range(0, 1300);
		}

		// The bands are cumulative: 0-29 koska, 30-39 feder, 40-47 elisa, 48-51 trampolina, 52-57
		// raketa, 58-60 dupli, 61-64 magnet, 65-67 mega and 68-99 trampolina again. A roll of 100
		// or more places nothing.
		if (tmpBroj < 30)
		{
			PostaviKosku(Pozicija);
		}
		else if (tmpBroj < 40)
		{
			PostaviFeder(Pozicija);
		}
		else if (tmpBroj < 48)
		{
			PostaviElisu(Pozicija);
		}
		else if (tmpBroj < 52)
		{
			PostaviTrampolinu(Pozicija);
		}
		else if (tmpBroj < 58)
		{
			PostaviRaketu(Pozicija);
		}
		else if (tmpBroj < 61)
		{
			PostaviDupli(Pozicija);
		}
		else if (tmpBroj < 65)
		{
			PostaviMagnet(Pozicija);
		}
		else if (tmpBroj < 68)
		{
			PostaviMega(Pozicija);
		}
		else if (tmpBroj < 100)
		{
			PostaviTrampolinu(Pozicija);
		}
	}

	public void PostaviTacnoProcenat(int broj, Vector3 Pozicija) {
		int tmpBroj = 0;
		// Thresholds pass less often higher up. Kind 0 (under 60) always passes below y 1100,
		// because the roll stays below 60, and passes 60 in 80 above that. Kind 4 (under 2) passes
		// 20 percent below y 100 but only 2.5 percent above 1100.
		if (Pozicija.y < 100.0f)
		{
			tmpBroj = Random.Range(0, 10);
		}
		else if (Pozicija.y < 200.0f)
		{
			tmpBroj = Random.Range(0, 15);
		}
		else if (Pozicija.y < 400.0f)
		{
			tmpBroj = Random.Range(0, 20);
		}
		else if (Pozicija.y < 600.0f)
		{
			tmpBroj = Random.Range(0, 30);
		}
		else if (Pozicija.y < 800.0f)
		{
			tmpBroj = Random.Range(0, 40);
		}
		else if (Pozicija.y < 1000.0f)
		{
			tmpBroj = Random.Range(0, 50);
		}
		else if (Pozicija.y < 1100.0f)
		{
			tmpBroj = Random.Range(0, 60);
		}
		else
		{
			tmpBroj = Random.Range(0, 80);
		}

		// A broj outside 0 to 9 places nothing. Each kind is paired with one placer and one
		// threshold.
		if (broj == 0 && tmpBroj < 60)
		{
			PostaviKosku(Pozicija);
		}
		else if (broj == 1 && tmpBroj < 25)
		{
			PostaviFeder(Pozicija);
		}
		else if (broj == 2 && tmpBroj < 5)
		{
			PostaviTrampolinu(Pozicija);
		}
		else if (broj == 3 && tmpBroj < 3)
		{
			PostaviElisu(Pozicija);
		}
		else if (broj == 4 && tmpBroj < 2)
		{
			PostaviMega(Pozicija);
		}
		else if (broj == 5 && tmpBroj < 5)
		{
			PostaviRaketu(Pozicija);
		}
		else if (broj == 6 && tmpBroj < 5)
		{
			PostaviMagnet(Pozicija);
		}
		else if (broj == 7 && tmpBroj < 2)
		{
			PostaviDupli(Pozicija);
		}
		else if (broj == 8 && tmpBroj < 25)
		{
			PostaviStit(Pozicija);
		}
		else if (broj == 9 && tmpBroj < 25)
		{
			PostaviMonstera(Pozicija);
		}
	}

	/// <summary>
	/// This gives the same behaviour as calling PostaviTacnoProcenat directly.
	/// </summary>
	public void PostaviTacno(int broj, Vector3 Pozicija) {
		PostaviTacnoProcenat(broj, Pozicija);
	}

	/// <summary>
	/// Places a trampoline on 20 of 100 rolls and otherwise places nothing. KoskeHolder is not used
	/// here.
	/// </summary>
	private void PostaviKosku(Vector3 Pozicija) {
		if (Random.Range (0, 100) < 20) {
			PostaviTrampolinu(Pozicija);
			return;
		}


	}

	/// <summary>
	/// Choosing this kind (band 65-67 or broj 4) results in no placement.
	/// </summary>
	private void PostaviMega(Vector3 Pozicija) {
	}

	private void PostaviRaketu(Vector3 Pozicija) {
		// The offset is added only to y, so a point at y 10 becomes 10.367 before the holder
		// activates an object there.
		RaketeHolder1.NamestiNaPoziciji (new Vector3 (Pozicija.x, Pozicija.y + 0.367f, Pozicija.z));
	}

	public void PostaviFeder(Vector3 Pozicija) {
		FederiHolder1.NamestiNaPoziciji (new Vector3 (Pozicija.x, Pozicija.y + 0.2f, Pozicija.z));
	}

	private void PostaviTrampolinu(Vector3 Pozicija) {
		TrampolineHolder1.NamestiNaPoziciji (new Vector3 (Pozicija.x, Pozicija.y + 0.172f, Pozicija.z));
	}

	private void PostaviElisu(Vector3 Pozicija) {
		EliseHolder1.NamestiNaPoziciji (new Vector3 (Pozicija.x, Pozicija.y + 0.3f, Pozicija.z));
	}

	private void PostaviMagnet(Vector3 Pozicija) {
	}

	private void PostaviStit(Vector3 Pozicija) {
		StitoviHolder1.NamestiNaPoziciji (new Vector3 (Pozicija.x, Pozicija.y + 0.3f, Pozicija.z));
	}

	private void PostaviDupli(Vector3 Pozicija) {
		DupliHolder1.NamestiNaPoziciji (new Vector3 (Pozicija.x, Pozicija.y + 0.3f, Pozicija.z));
	}

	public void PostaviMonstera(Vector3 Pozicija) {
		MonsteriHolder1.NamestiNaPoziciji (new Vector3 (Pozicija.x, Pozicija.y + 0.563f, Pozicija.z));
	}
}
