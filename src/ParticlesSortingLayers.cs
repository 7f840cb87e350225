/*
 * On each enable, puts this particle system's renderer on the configured sorting layer and order.
 * It can also give the system a random start colour from seven fixed ones.
 */
using UnityEngine;

public class ParticlesSortingLayers : MonoBehaviour {
    public string ime_lejera;
    public int rb_u_lejeru;
    public bool random_pocetna_boja;

    void OnEnable () {
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = ime_lejera;
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = rb_u_lejeru;

        if(random_pocetna_boja)
        {
            Color[] sve_boje=new Color[]{Color.red, Color.cyan, Color.yellow, Color.blue, Color.green, Color.magenta, Color.white};
            // With integer arguments the upper bound is excluded, so indices 0 to 6 can all be
            // picked.
            GetComponent<ParticleSystem>().startColor = sve_boje[Random.Range(0, sve_boje.Length)];
        }
	}
}
