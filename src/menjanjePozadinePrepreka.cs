/*
 * Repeats the camera script's colour fade on the shared obstacle material, using the same static
 * indices and start flag.
 */
using UnityEngine;

public class menjanjePozadinePrepreka : MonoBehaviour {

	
	public Color[] boja;
	
	private float duration=1.0f;
	public Material matZaPrepreke;
	
	private float t=0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (menjanjePozadineKamere.menjanjebojePrepreka) {
			matZaPrepreke.color=Color.Lerp(boja[menjanjePozadineKamere.brojac],boja[menjanjePozadineKamere.brojac1],t);
			
			if(t<1.0f)
			{
				t+=Time.deltaTime/duration;
			}
			else
			{
				// Clearing the shared flag ends this fade until the next background colour change
				// sets it again.
				menjanjePozadineKamere.menjanjebojePrepreka=false;
				t=0f;
			}
			
			
		}
		
		
	}

}
