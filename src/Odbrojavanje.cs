/*
 * Provides one public method that deactivates the object this component sits on.
 */
using UnityEngine;

public class Odbrojavanje : MonoBehaviour {


public void UgasiSe(){
this.gameObject.SetActive(false);
}
}
