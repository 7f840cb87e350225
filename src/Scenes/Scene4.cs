/*
 * Scene 4, the mini-game Flappy: the bird flies right and rises with each tap through the gaps of ten poles,
 * which Kontrola moves ahead as they are passed. Kontrola, the bird, the poles and the ground, the HUD and the
 * tap-to-start text, the revive screen (seen by its own camera), the pause menu, the end screen, the texts, the loader.
 */
using UnityEngine;

public static class Scene4
{
	/// <summary>Poles: the first gap this far ahead of the bird, then one every Spacing (ten of them span 35).</summary>
	const float FirstPole = 9.5f, Spacing = 3.5f;

	/// <summary>The height of a gap; a pole's own height is its gap's centre.</summary>
	const float Gap = 3.5f;

	public static void Build()
	{
		GameObject control = Make.Obj("Kontrola", null, typeof(Kontrola));
		Kontrola k = control.GetComponent<Kontrola>();
		k.KlikZvuk = Make.Sound("KlikZvuk", control.transform, 0.3f);
		k.GameOverZvuk = Make.Sound("GameOverZvuk", control.transform, 1f);
		k.BonusZvuk = Make.Sound("BonusZvuk", control.transform, 0.3f);
		k.dugme = Make.Sound("Dugme", control.transform, 0.3f);
		TextMesh[] texts = new TextMesh[10];

		// what the main camera shows: the backgrounds (a tap anywhere lands on them), the HUD and the screens;
		// nothing in the game's code moves this view along with the bird (KameraSve is unused), so it stays put
		Transform view = k.KameraSve = Make.Obj("KameraSve", null).transform;
		GameObject cameraObject = Make.Obj("Main Camera", view, new Vector3(0, 0, -10), typeof(Camera));
		cameraObject.tag = "MainCamera";
		GameObject background = Make.Obj("Pozadina", view, new Vector3(0, 0, 10), typeof(Animator));
		background.AddComponent<BoxCollider>().size = new Vector3(6, 10, 1);
		k.Pozadina = background.GetComponent<Animator>();
		k.Pozadina2 = Make.Obj("Pozadina2", view, new Vector3(0, 0, 9), typeof(Animator)).GetComponent<Animator>();

		k.HUD = Make.Obj("HUD", view, new Vector3(0, 0, -2));
		Make.Button("PauzaDugme", k.HUD.transform, new Vector3(2.3f, 4.5f, 0));
		k.Broj = Make.Text("Broj", k.HUD.transform, new Vector3(0, 4, 0), "0");
		k.Broj2 = Make.Text("Broj2", k.HUD.transform, new Vector3(0.05f, 3.95f, 0.1f), "0");
		k.Objashnjenje = Make.Obj("Objashnjenje", view, new Vector3(0, -1, -2));
		texts[4] = Make.Text("TapToStart", k.Objashnjenje.transform, Vector3.zero);

		// the bird, still until the first tap; its picture leans with its speed
		k.Ptica = Make.Obj("Ptica", null, new Vector3(0, 1.5f, 0), typeof(Rigidbody));
		k.Ptica.GetComponent<Rigidbody>().isKinematic = true;
		BoxCollider birdBox = k.Ptica.AddComponent<BoxCollider>();
		birdBox.size = new Vector3(0.6f, 0.6f, 0.6f);
		k.MajmunCol = birdBox;
		k.MajmunSlika = Make.Obj("MajmunSlika", k.Ptica.transform, typeof(SpriteRenderer), typeof(KriviSe));

		// the poles: pipes above and below the gap end the game, the gap itself scores and holds a candy
		k.Bandere = new GameObject[10];
		k.Bombone = new GameObject[10];
		Transform poles = Make.Obj("Bandere", null).transform;
		for (int i = 0; i < 10; i++)
		{
			GameObject pole = k.Bandere[i] = Make.Obj("Bandera" + i, poles, new Vector3(FirstPole + i * Spacing, 1.2f, 0));
			Trigger(Make.Obj("Gore", pole.transform, new Vector3(0, Gap / 2 + 5, 0), typeof(Impact)), new Vector3(1, 10, 1));
			Trigger(Make.Obj("Dole", pole.transform, new Vector3(0, -Gap / 2 - 5, 0), typeof(Impact)), new Vector3(1, 10, 1));
			k.Bombone[i] = Make.Obj("Bombona" + i, pole.transform, typeof(SpriteRenderer));
			GameObject gap = Make.Obj("Prolaz" + i, pole.transform, typeof(CollTrigger));
			gap.GetComponent<CollTrigger>().Dete = k.Bombone[i];
			Trigger(gap, new Vector3(0.2f, Gap, 1));
		}
		Trigger(Make.Obj("Zemlja", null, new Vector3(0, -5, 0), typeof(Impact)), new Vector3(100000, 1, 1));

		GameObject loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));

		// the revive offer, on its own camera
		Camera hudCamera = Make.Obj("HudCamera", null, new Vector3(100, 0, -10), typeof(Camera)).GetComponent<Camera>();
		k.revievEkran = Make.Off(Make.Obj("revievEkran", null, new Vector3(100, 0, 0), typeof(ReviveEkranFlappy)));
		ReviveEkranFlappy revive = k.revievEkran.GetComponent<ReviveEkranFlappy>();
		revive.HudCamera = hudCamera;
		revive.kontrola = k;
		texts[5] = Make.Text("Nastavi", k.revievEkran.transform, new Vector3(0, 2, 0));
		texts[6] = Make.Text("PogledajVideo", k.revievEkran.transform, new Vector3(0, 1, 0));
		texts[7] = Make.Text("DaIgrasDalje", k.revievEkran.transform, new Vector3(0, 0.5f, 0));
		texts[8] = Make.Text("Tekst", Make.Button("YesDugme", k.revievEkran.transform, new Vector3(-1, -1, 0)).transform, Vector3.zero);
		texts[9] = Make.Text("Tekst", Make.Button("NoDugme", k.revievEkran.transform, new Vector3(1, -1, 0)).transform, Vector3.zero);

		// the pause menu (made after Kontrola, so that the Escape that closes it is not taken as a new pause)
		k.PauzaMeni = Make.PauseMenu("PauzaMeni", view, new Vector3(0, 0, -3), k.dugme, k.HUD, loader, texts, 0).gameObject;

		// the end screen: this flight, the best, the coins won (one a pole)
		k.KrajEkran = Make.EndScreen("KrajEkran", view, new Vector3(0, 0, -3), 1, "KrajMiniIgriceFlappy", loader, k.dugme, texts, 1,
			out k.ScoreText, out k.HighScoreText, out k.coinsWon).gameObject;

		XMLMini xml = Make.Obj("XMLMini", null, typeof(XMLMini)).GetComponent<XMLMini>();
		xml.ObicanFont = new Font();
		xml.taiFont = new Font();
		xml.ObicanFontMaterijal = new Material();
		xml.taiMaterijal = new Material();
		xml.Tekstovi = texts;
	}

	static void Trigger(GameObject go, Vector3 size)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = true;
	}
}
