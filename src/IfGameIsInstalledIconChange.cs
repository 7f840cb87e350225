/*
 * Shows either the download icon or the open-game icon for one related game, picked by type and
 * read from the matching ConstSet flag.
 */
using UnityEngine;

public class IfGameIsInstalledIconChange : MonoBehaviour {

	public enum gameFieldType {LadyDog, Panda, Pinocchio, Dog};
	public gameFieldType type;

	public Transform _download;
	public Transform _openGame;

	void OnEnable(){
		CheckIcon();
	}
	
	/// <summary>
	/// Rechecks on resume, so the icon follows a flag that changed while the app was paused.
	/// </summary>
	void OnApplicationPause(bool pause){
		if(!pause)
			CheckIcon();
	}
	
	void CheckIcon(){
		
		// Exactly one of the two icons ends active: open-game when the flag is true, download
		// otherwise; a type with no branch changes nothing.
		if (type == gameFieldType.LadyDog) {
			if(ConstSet.hasLadyDog){
				_download.gameObject.SetActive(false);
				_openGame.gameObject.SetActive(true);
			}else{
				_download.gameObject.SetActive(true);
				_openGame.gameObject.SetActive(false);
			}
		} else if (type == gameFieldType.Panda) {
			if(ConstSet.hasPanda){
				_download.gameObject.SetActive(false);
				_openGame.gameObject.SetActive(true);
			}else{
				_download.gameObject.SetActive(true);
				_openGame.gameObject.SetActive(false);
			}
		} else if (type == gameFieldType.Pinocchio) {
			if(ConstSet.hasPinocchio){
				_download.gameObject.SetActive(false);
				_openGame.gameObject.SetActive(true);
			}else{
				_download.gameObject.SetActive(true);
				_openGame.gameObject.SetActive(false);
			}
		} else if (type == gameFieldType.Dog) {
			if(ConstSet.hasDog){
				_download.gameObject.SetActive(false);
				_openGame.gameObject.SetActive(true);
			}else{
				_download.gameObject.SetActive(true);
				_openGame.gameObject.SetActive(false);
			}
		}
	}
}
