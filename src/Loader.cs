/*
 * Loader: the component on every "loader" object (Comunication.loader, BathRoomMain.Loader, DentistController.Loader,
 * SpecialRoomController.Loader, KrajIgrice.loader, KrajIgreEkran.loader, Manager.loader, PauseScript.loader, ...).
 * Switching its object on loads the scene the callers ask for. Only Comunication (1, 11 or 12 at the start, 12 for
 * Scrub) and BathRoomMain (12 for the brushing room) set ConstSet.sceneIndexToLoad before switching a loader on;
 * every other exit (dentist, tutorial, brushing room, mini-games) only switches it on and means the main scene.
 * So once a load is started the index goes back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loader : MonoBehaviour
{
	void OnEnable()
	{
		int index = ConstSet.sceneIndexToLoad > 0 ? ConstSet.sceneIndexToLoad : 1;
		ConstSet.sceneIndexToLoad = 1;
		Debug.Log("Loader: loading scene " + index);
		SceneManager.LoadScene(index);
	}
}
