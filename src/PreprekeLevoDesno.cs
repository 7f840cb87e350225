/*
 * Raises and lowers two walls of obstacles by playing animation clips on objects chosen from the
 * right and left arrays. A caller sends a count for one side. That side's index order is
 * reshuffled and the obstacles last raised on the other side are played back down. After 0.15
 * seconds the first count entries of the new order are raised. A paired mode uses one shared order
 * for both sides and marks raised slots in a static array.
 */
using UnityEngine;
using System.Collections;

public class PreprekeLevoDesno : MonoBehaviour {


	public GameObject [] preprekeDesno;
	public GameObject [] preprekeLevo;

	/// <summary>
	/// These index orders are static, so every instance shares and reshuffles the same arrays. Each
	/// holds 11 slots, so an obstacle array may hold at most 11 objects.
	/// </summary>
	private static int[] nizindekasaDesno = {0, 6, 2, 5, 1, 3, 4, 7, 8, 9, 10};
	private static int[] nizindekasaLevo = {5, 0, 4, 2, 6, 1, 3, 7, 8, 9, 10};
	private static int[] nizindekasaDuel = {3, 1, 2, 0, 6, 5, 4, 7, 8, 9, 10};
	


	private static int prviIndeks = 0;

	private int brojPreprekaDesno;
	private int brojPreprekaLevo;

	/// <summary>
	/// Pool of indices not yet drawn by a shuffle. Each shuffle adds Length entries and removes the
	/// same number, so it is empty between calls.
	/// </summary>
	private ArrayList lista = new ArrayList();

	/// <summary>
	/// A 1 marks a slot raised in the paired mode, and Nuluj_Niz resets every slot to 0.
	/// </summary>
	public static int[] prepreke = new int[11];


	void Start () {
		
	} // Start
	

	private void NapraviNizZaDuel(){
		// Pravi se mesan niz, samo za preprekeDesno za sada ostalo ovde
		// predpostavljam da treba da bude ovde. 

		for(int kojiBog = 0; kojiBog <  preprekeDesno.Length; kojiBog ++){
			lista.Add(kojiBog);
		}

		// Draws without replacement. With 3 obstacles the pool starts as [0,1,2], and drawing
		// position 1 yields 1 and leaves [0,2], which gives a permutation. Integer Random.Range
		// excludes its upper bound, so randNum is always a valid pool position.
		for(int prviFor = 0; prviFor < preprekeDesno.Length; prviFor ++){
			int randNum = UnityEngine.Random.Range(0 , lista.Count);
			nizindekasaDuel[prviFor] = (int) lista[randNum];
			lista.RemoveAt(randNum);
		}

		prviIndeks = 0;
		
	} // NapraviNizZaDuel


	private void Nuluj_Niz(){
		
		for(int i = 0; i < prepreke.Length; i++){
			prepreke[i] = 0;
		}
	} // Nuluj_Niz


	private void PrikaziPreprekuLevoiDesno(){
		
		prviIndeks = 0;
		
		// The right-side count drives both sides, so it must not exceed either array's length.
		for(int i =0; i < brojPreprekaDesno ; i++){
			
			preprekeDesno[nizindekasaDuel[prviIndeks]].GetComponent<Animation>().Play("prepreka");
			preprekeLevo[nizindekasaDuel[prviIndeks]].GetComponent<Animation>().Play("preprekaLevo");
			prepreke[nizindekasaDuel[prviIndeks]] = 1;
			prviIndeks ++;
		} // Duplje
		
	} // PrikaziPreprekuLevoiDesno



	private void UgasiPreprekeLevoiDesno(){
		
		prviIndeks = 0;
		
		for(int i =0; i < brojPreprekaDesno; i++){
			
			preprekeDesno[nizindekasaDuel[prviIndeks]].GetComponent<Animation>().Play("preprekaNazad");
			preprekeLevo[nizindekasaDuel[prviIndeks]].GetComponent<Animation>().Play("preprekaLevoNazad");
			prviIndeks ++;
			
		} // Duplje

		// Reshuffling after lowering keeps this lowering matched to the set that was raised, while
		// the next raise gets a new order.
		NapraviNizZaDuel ();
		
	} // UgasiPreprekeLevoiDesno	


	private void NapraviNizDesno(){


		for(int kojiBog = 0; kojiBog <  preprekeDesno.Length; kojiBog ++){
			lista.Add(kojiBog);
		}


		for(int prviFor = 0; prviFor < preprekeDesno.Length; prviFor ++){
			int randNum = UnityEngine.Random.Range(0 , lista.Count);
			nizindekasaDesno[prviFor] = (int) lista[randNum];
			lista.RemoveAt(randNum);
		}

		prviIndeks = 0;

	} // NapraviNizDesno


	private void NapraviNizLevo(){

		
		for(int kojiBog = 0; kojiBog <  preprekeLevo.Length; kojiBog ++){
			lista.Add(kojiBog);
		}
		
		
		for(int prviFor = 0; prviFor < preprekeLevo.Length; prviFor ++){
			int randNum = UnityEngine.Random.Range(0 , lista.Count);
			nizindekasaLevo[prviFor] = (int) lista[randNum];
			lista.RemoveAt(randNum);
		}

		
	} // NapraviNizLevo


	private void PrikaziPreprekuDesno(){
		
		prviIndeks = 0;
		
		for(int i =0; i < brojPreprekaDesno ; i++){

			preprekeDesno[nizindekasaDesno[prviIndeks]].GetComponent<Animation>().Play("prepreka");
			prviIndeks ++;

		} // Duplje
		
	} // PrikaziPreprekuDesno
	
	
	
	private void UgasiPreprekeDesno(){
		
		prviIndeks = 0;
		
		for(int i =0; i < brojPreprekaDesno; i++){
			
			preprekeDesno[nizindekasaDesno[prviIndeks]].GetComponent<Animation>().Play("preprekaNazad");
			prviIndeks ++;

		} // Duplje

		
	} // UgasiPreprekeDesno


	private void PrikaziPreprekuLevo(){

		prviIndeks = 0;
		
		for(int i =0; i < brojPreprekaLevo ; i++){
			
			preprekeLevo[nizindekasaLevo[prviIndeks]].GetComponent<Animation>().Play("preprekaLevo");
			prviIndeks ++;

		} // Duplje
		
	} // PrikaziPreprekuLevo



	private void UgasiPreprekeLevo(){
		
		prviIndeks = 0;
		
		for(int i =0; i < brojPreprekaLevo; i++){
			
			preprekeLevo[nizindekasaLevo[prviIndeks]].GetComponent<Animation>().Play("preprekaLevoNazad");
			prviIndeks ++;

		} // Duplje
		
		
	} // UgasiPreprekeLevo	
	

	public void kolikoPreprekaDesno(int nesto){
		
		brojPreprekaDesno = nesto;
		NapraviNizDesno();
		// The left order and count are unchanged here, so exactly the obstacles raised by the last
		// left call go down. The left order is only reshuffled when a left count arrives.
		UgasiPreprekeLevo();
		// The 0.15 s delay lets the retract animations start before this side rises.
		StartCoroutine(PDesno());
		
	} // kolikoPreprekaDesno


	private IEnumerator PrikaziPrepreke(){

		yield return new WaitForSeconds(0.2f);
		PrikaziPreprekuLevoiDesno();

	} // PrikaziPrepreke


	private IEnumerator UgasiPrepreke(){
		
		
		yield return new WaitForSeconds(0.2f);
		UgasiPreprekeLevoiDesno();
		
	} // UgasiPrepreke


	public void kolikoPreprekaLevo(int nesto){
		
		brojPreprekaLevo = nesto;
		NapraviNizLevo();
		UgasiPreprekeDesno();
		StartCoroutine(PLevo());
		
	} // kolikoPreprekaLevo


	private IEnumerator PLevo(){
		
		
		yield return new WaitForSeconds(0.15f);
		PrikaziPreprekuLevo();
		
	} // PLevo


	private IEnumerator PDesno(){
		

	
		yield return new WaitForSeconds(0.15f);
		PrikaziPreprekuDesno();
		
	} // PDesno
	

	void Update () {
	
	} // Update






} // class
