/*
 * Localizes a fixed set of TextMesh labels from an XML resource chosen by the "language"
 * PlayerPrefs key, defaulting to "Engleski". PromeniJezik loads Lokalizacija/MiniIgrice/<language>
 * from Resources and parses it. It swaps in the Thai font for "Tajlandski", copies chosen child
 * texts of the first node into Tekstovi, then reshapes Arabic text. Start runs it once, and it can
 * be called again after the language changes.
 */
using UnityEngine;
using System.Xml;

public class xmlSnake : MonoBehaviour {
public Font ObicanFont;
	public Material ObicanFontMaterijal;

	public Font taiFont;
	public Material taiMaterijal;

private string[] languages =
									{
										"Engleski",
										"Francuski",
										"Spanski",
										"Nemacki",
										"Portugalski",
										"Ruski",
										"Holandski",
										"Italijanski",
										"Arapski",
										"Danski",
										"Poljski",
										"Tajlandski",
										"Indonezanski",
										"Malezijski",
										"Vijetnamski",
										"Turski",
										"Srpski",
										"Hrvatski",
										"Japanski",
										"Kineski",
										"Koreanski",
										"Madjarski",
										"Norveski",
										"Svedski",
										"Rumunski",
										"Ceski"
									};
	
	public TextMesh[] Tekstovi;
	private TextAsset aset;

	void Start () {
		PromeniJezik();
	}

	private int counter;
	/// <summary>
	/// Tekstovi[i] takes the text of root child brojkeZaTekstove[i]; e.g. Tekstovi[5] gets child 9,
	/// so Tekstovi needs at least 10 entries.
	/// </summary>
	private int[] brojkeZaTekstove = new int[]{29, 30, 31, 32, 33, 9, 10 , 13, 11, 3};
	public void PromeniJezik(){

		
								string jezik = PlayerPrefs.GetString("language", "Engleski");
								aset = (TextAsset)(Resources.Load("Lokalizacija/MiniIgrice/" + jezik));
								XmlDocument docJezika = new XmlDocument();
								// With no resolver, external DTDs and entities are not fetched
								// during parsing.
								docJezika.XmlResolver = null;
								docJezika.LoadXml(aset.ToString());
								// All texts are read from children of the document's first node,
								// so the file must begin with the element that holds them.
								XmlNode mainNode = docJezika.FirstChild;
					if(jezik == "Tajlandski"){
						PromeniFontZaTai();
					}else{
						VartiObicanFont();
					}

					for(int i = 0; i< brojkeZaTekstove.Length; i++){
						Tekstovi[i].text = mainNode.ChildNodes[brojkeZaTekstove[i]].InnerText;
					}

					// Arabic reshaping runs after the texts are assigned because it rewrites the
					// text already stored in each TextMesh.
					if(jezik == "Arapski"){
						SrediArapskiObicni();
					}
					if(jezik == "Ruski"){
						SrediRuski();
					}else{
						SrediOstalo();
					}

	}
	private void PromeniFontZaTai(){
		for(int i = 0; i< brojkeZaTekstove.Length; i++){
			Tekstovi[i].font = taiFont;
			Tekstovi[i].GetComponent<Renderer>().material = taiMaterijal;
		}
	}

	private void VartiObicanFont(){
		for(int i = 0; i< brojkeZaTekstove.Length; i++){
			Tekstovi[i].font = ObicanFont;
			Tekstovi[i].GetComponent<Renderer>().material = ObicanFontMaterijal;
		}
	}

	private void SrediArapskiObicni(){
		for(int i = 0; i< brojkeZaTekstove.Length; i++){
			Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
		}
	}
	private void SrediRuski(){

	}
	private void SrediOstalo(){

	}
}
