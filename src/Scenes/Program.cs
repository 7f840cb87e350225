/*
 * The game's start on .NET: registers the builder of each scene with the engine stand-in, loads the entry
 * scene 0 as the phone does and hands standard input to the typed-command player (see README).
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Engine.RegisterScene(0, Scene0.Build);
		Engine.RegisterScene(1, Scene1.Build);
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

	public static TextMesh Text(string name, Transform parent, Vector3 localPosition, string text = "")
	{
		TextMesh mesh = Obj(name, parent, localPosition, typeof(TextMesh)).GetComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}
}
