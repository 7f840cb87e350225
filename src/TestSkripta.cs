/*
 * Pressing Space sets nekibool1 on Animator1 and, two seconds later, NekiBool on Animator2;
 * stopping the coroutine first makes repeated presses restart the delay instead of stacking.
 */
using UnityEngine;
using System.Collections;

public class TestSkripta : MonoBehaviour {

    public Animator Animator1;
    public Animator Animator2;

	// Update is called once per frame
	void Update () {
        if (Input.GetKeyUp(KeyCode.Space))
        {
            FjaKojapokrecePrvuAnim();
        }
	}


    void FjaKojapokrecePrvuAnim() {

        Animator1.SetBool("nekibool1", true);

        StopCoroutine("KorutinaZaDruguAnim");
        StartCoroutine("KorutinaZaDruguAnim");    
    }

    IEnumerator KorutinaZaDruguAnim()
    {
        yield return new WaitForSeconds(2f);
        Animator2.SetBool("NekiBool", true);
    }
   
}
