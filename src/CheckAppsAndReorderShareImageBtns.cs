/*
 * On each enable, asks the Comunication object, if present, to run PodesiShopInstalirane. It then
 * shows or hides five share buttons by the ConstSet app flags and lays the visible ones out in a
 * centred row; btns must hold at least five entries.
 */
using UnityEngine;

public class CheckAppsAndReorderShareImageBtns : MonoBehaviour {

	public Transform[] btns;

	void OnEnable() {

		ChckInstalledApps ();
		ChckAppsAndReorderBtns ();

	}

	//poziv metode u comunication
	public void ChckInstalledApps() {

		if(GameObject.Find("Comunication") != null) {
			GameObject.Find("Comunication").SendMessage ("PodesiShopInstalirane");
		}

	}

	public void ChckAppsAndReorderBtns () {

		//dynamically reorder btns
		int koliko = 0;

		//save image i close
		btns [0].gameObject.SetActive (true);
		koliko ++;

		//instagra
		if (ConstSet.hasINapp) {
			btns [1].gameObject.SetActive (true);
			koliko++;
		} else {
			btns [1].gameObject.SetActive (false);
		}

		//tw
		if (ConstSet.hasTWapp) {
			btns [2].gameObject.SetActive (true);
			koliko++;
		} else {
			btns [2].gameObject.SetActive (false);
		}

		//fb
		if (ConstSet.hasFBapp) {
			btns [3].gameObject.SetActive (true);
			koliko++;
		} else {
			btns [3].gameObject.SetActive (false);
		}

		//share
		btns [4].gameObject.SetActive (true);
		koliko++;

		///podesi poziciju
		Vector3 startPos = new Vector3 (-2.2f, -4.2f, -1f);

		//poravnaj u centar
		if (koliko == 2) {
			startPos = new Vector3 (-0.55f, -4.2f, -1f);
		} else 
		if (koliko == 3) {
			startPos = new Vector3 (-1.1f, -4.2f, -1f);
		} else 
		if (koliko == 4) {
			startPos = new Vector3 (-1.65f, -4.2f, -1f);
		}

		//postavi poziciju
		int i = 0;
		// Only active buttons take a slot, in array order; hidden ones keep their old position.
		for (int j = 0; j < btns.Length; j++) {
			if(btns[j].gameObject.activeInHierarchy){
				btns[j].localPosition = new Vector3(startPos.x + i * 1.1f, startPos.y, startPos.z);
				i++;
			}

		}
	}




}
