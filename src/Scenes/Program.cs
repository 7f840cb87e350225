/*
 * The game's start on .NET: registers the builder of each scene with the engine stand-in, loads the entry
 * scene 0 as the phone does and hands standard input to the typed-command player (see README).
 */
using System;
using UnityEngine;

public static class Program
{
	/// <summary>The newsletter server's address (env NEWSLETTER_URL), or null for the one EmailSubscription holds.</summary>
	public static string NewsletterUrl;

	public static void Main(string[] args)
	{
		NewsletterUrl = Environment.GetEnvironmentVariable("NEWSLETTER_URL");
		Engine.RegisterScene(0, Scene0.Build);
		Engine.RegisterScene(1, Scene1.Build);
		Engine.RegisterScene(2, Scene2.Build);
		Engine.RegisterScene(3, Scene3.Build);
		Engine.RegisterScene(4, Scene4.Build);
		Engine.RegisterScene(5, Scene5.Build);
		Engine.RegisterScene(6, Scene6.Build);
		Engine.RegisterScene(7, Scene7.Build);
		Engine.RegisterScene(8, Scene8.Build);
		Engine.RegisterScene(9, Scene9.Build);
		Engine.RegisterScene(10, Scene10.Build);
		Engine.RegisterScene(11, Scene11.Build);
		Engine.RegisterScene(12, Scene12.Build);
		Engine.Boot(0);
		Player.Run(Console.In);
	}
}

/// <summary>
/// The builders' small helper: an object with a name, a parent, a local position and components.
/// </summary>
public static class Make
{
	public static GameObject Obj(string name, Transform parent, params Type[] components)
	{
		return Obj(name, parent, Vector3.zero, components);
	}

	public static GameObject Obj(string name, Transform parent, Vector3 localPosition, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		if (parent != null) go.transform.SetParent(parent, false);
		go.transform.localPosition = localPosition;
		return go;
	}

	/// <summary>Something the player taps: a box collider around it.</summary>
	public static GameObject Button(string name, Transform parent, Vector3 localPosition, params Type[] components)
	{
		GameObject go = Obj(name, parent, localPosition, components);
		go.AddComponent<BoxCollider>();
		return go;
	}

	public static GameObject Off(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>A sound source with a blank clip of the given length.</summary>
	public static AudioSource Sound(string name, Transform parent, float seconds)
	{
		AudioSource source = Obj(name, parent, typeof(AudioSource)).GetComponent<AudioSource>();
		source.clip = AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
		return source;
	}

	/// <summary>
	/// A mini-game's pause menu (PauseScript), switched off: its title "Pauza" (into texts[title]), Resume, Restart,
	/// Exit and How to, and the how-to view with its own Resume. click is its click sound, hud what it hides.
	/// </summary>
	public static PauseScript PauseMenu(string name, Transform parent, Vector3 localPosition, AudioSource click, GameObject hud,
		GameObject loader, TextMesh[] texts, int title)
	{
		PauseScript pause = Off(Obj(name, parent, localPosition, typeof(PauseScript))).GetComponent<PauseScript>();
		pause.KlikZvuk = click;
		pause.HUD = hud;
		pause.loader = loader;
		pause.sveMaster = Obj("SveMaster", pause.transform);
		texts[title] = Text("Pauza", pause.sveMaster.transform, new Vector3(0, 2, 0));
		Button("ResumeDugme", pause.sveMaster.transform, new Vector3(0, 1, 0));
		Button("RestartDugme", pause.sveMaster.transform, new Vector3(0, 0, 0));
		Button("ExitDugme", pause.sveMaster.transform, new Vector3(0, -1, 0));
		Button("HowToDugme", pause.sveMaster.transform, new Vector3(0, -2, 0));
		pause.sveMasterTut = Off(Obj("SveMasterTut", pause.transform));
		Button("ResumeDugme1", pause.sveMasterTut.transform, new Vector3(0, -2, 0));
		return pause;
	}

	/// <summary>
	/// A mini-game's end screen (KrajIgrice), switched off: its titles Score, Best and Coins (into texts from
	/// `first` on, for the game's XML), the values (score, best, coins), Restart, Quit and Leaderboard. game is its
	/// leaderboard index, adParameter the name it logs; click is its click sound (null: a sound of its own).
	/// </summary>
	public static KrajIgrice EndScreen(string name, Transform parent, Vector3 localPosition, int game, string adParameter,
		GameObject loader, AudioSource click, TextMesh[] texts, int first, out TextMesh score, out TextMesh best, out TextMesh coins)
	{
		KrajIgrice end = Off(Obj(name, parent, localPosition, typeof(KrajIgrice))).GetComponent<KrajIgrice>();
		end.KlikZvuk = click ?? Sound("KlikZvuk", end.transform, 0.2f);
		end.KojaIgrica = game;
		end.reklameParametar = adParameter;
		end.loader = loader;
		texts[first] = Text("ScoreNaslov", end.transform, new Vector3(-1, 2, 0));
		texts[first + 1] = Text("BestNaslov", end.transform, new Vector3(-1, 1, 0));
		texts[first + 2] = Text("CoinsNaslov", end.transform, new Vector3(-1, 0, 0));
		score = Text("Score", end.transform, new Vector3(1, 2, 0));
		best = Text("Best", end.transform, new Vector3(1, 1, 0));
		coins = Text("Coins", end.transform, new Vector3(1, 0, 0));
		Button("RestartDugme", end.transform, new Vector3(-1.5f, -2, 0));
		Button("QuitDugme", end.transform, new Vector3(0, -2, 0));
		Button("LeaderboardDugme", end.transform, new Vector3(1.5f, -2, 0));
		return end;
	}

	public static TextMesh Text(string name, Transform parent, Vector3 localPosition, string text = "")
	{
		TextMesh mesh = Obj(name, parent, localPosition, typeof(TextMesh)).GetComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}
}
