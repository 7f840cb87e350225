/*
 * Scene 0, the entry scene: what persists across scenes (ConstSet, Comunication, SoundController, AchCounter,
 * SaveGame, GooglePlay, ScreenShot) and a main camera. Comunication's handshake with the phone starts the game; its
 * loader loads scene 1, or 11 on the first run.
 */
using UnityEngine;

public static class Scene0
{
	/// <summary>The highest index of SoundController.Sounds that the game plays.</summary>
	const int SoundCount = 62;

	public static void Build()
	{
		GameObject camera = Make.Obj("Main Camera", null, new Vector3(0, 0, -10), typeof(Camera));
		camera.tag = "MainCamera";

		Make.Obj("ConstSet", null, typeof(ConstSet));
		GPlayScript gPlay = Make.Obj("GooglePlay", null, typeof(GPlayScript)).GetComponent<GPlayScript>();
		Make.Obj("AchievementsCounter", null, typeof(AchCounter)).GetComponent<AchCounter>().gPlay = gPlay;
		Make.Obj("SaveGame", null, typeof(SaveGame));
		Make.Obj("ScreenShot", null, typeof(ScreenShot));

		SoundController sound = Make.Obj("SoundController", null, typeof(SoundController)).GetComponent<SoundController>();
		sound.Sounds = new AudioSource[SoundCount];
		for (int i = 0; i < SoundCount; i++)
			sound.Sounds[i] = Make.Sound("Sound" + i, sound.transform, 1f);

		Comunication comunication = Make.Obj("Comunication", null, typeof(Comunication)).GetComponent<Comunication>();
		comunication.saljiSkor = gPlay;
		comunication.loader = Make.Off(Make.Obj("Loader", null, typeof(Loader)));

		Make.Obj("EntrySceneManager", null, typeof(EntrySceneManager));
	}
}
