/*
 * When ConstSet.firstStart is set, clears it and adds one to a session count saved in PlayerPrefs.
 * The rate dialog is shown once, from the fourth session on; otherwise the Android volume dialog
 * may be shown.
 */
using UnityEngine;

public class FirstStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (ConstSet.firstStart) 
		{
			ConstSet.firstStart = false;
			Debug.Log("***************SESSION SET = TRUE*****************");

			int currentVal = PlayerPrefs.GetInt("sessionindex" ,0);
			currentVal ++;
			PlayerPrefs.SetInt("sessionindex" , currentVal);

			// A stored 3 becomes 4 here, which passes the check, and the rateDialogShown key keeps
			// the dialog from appearing again.
			if(currentVal > 3 && !PlayerPrefs.HasKey("rateDialogShown"))
			{
				PlayerPrefs.SetInt("rateDialogShown", 1);
				GameObject.Find("ControlFlow").transform.GetComponent<ControlFlow>().DialogRate1();
			}
			else if(ConstSet.showVolumeAndroid)
			{
				GameObject.Find("ControlFlow").transform.GetComponent<ControlFlow>().DialogVolumeAndroid();
			}
		}
		else
		{
			Debug.Log("*************** SESSION SET = FALSE *****************");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
