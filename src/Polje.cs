using UnityEngine;

public class Polje : MonoBehaviour {

    public int BrojPolja;

    //0-prazno,1-X,2-Y
    public static int Stanje = 0;

	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
