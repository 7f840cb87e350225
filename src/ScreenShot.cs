/*
 * Keeps a single instance alive across scene loads. When S is released, it saves a screenshot at
 * three times screen resolution into a Screen folder beside the data folder, and Start creates
 * that folder if it is missing.
 */
using UnityEngine;

public class ScreenShot : MonoBehaviour {
    public static ScreenShot scrsh;

    void Awake()
    {
            // The first instance survives scene loads, and any later duplicate destroys its own
            // GameObject.
            if(scrsh == null )
            {
                    DontDestroyOnLoad(gameObject);
                    scrsh = this;
            }
            else if(scrsh != this )
            {
                    Destroy(gameObject);
            }
    }

	void Start () {
		if ( !System.IO.Directory.Exists( Application.dataPath + "/../Screen") )
        {
            System.IO.Directory.CreateDirectory( Application.dataPath + "/../Screen" );
        }
	}
	
	// Update is called once per frame
	void Update () {
	    if ( Input.GetKeyUp( KeyCode.S ) )
        {
            // The file name includes the current long time string, so each shot is named by the
            // moment it was taken.
            Application.CaptureScreenshot( Application.dataPath + "/../Screen" + "/" + "Screen" + System.DateTime.Now.ToLongTimeString() + ".png" , 3);
			Debug.Log (Application.dataPath + "/../Screen" + "/" + "Screen" + System.DateTime.Now.ToLongTimeString() + ".png");
		}
	}
}
