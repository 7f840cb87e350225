/*
 * Localises the TextMesh labels from an XML resource chosen by the stored "language" preference.
 * Each label takes its text from a fixed child index of the document's first node, and a uniform
 * scale from that child's first attribute. The Thai or regular font is set before the texts are
 * written. For Arabic, each text is passed through ArabicFixer.Fix afterwards.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;

public class XMLJump : MonoBehaviour {
	
	public Font ObicanFont;
	public Material ObicanFontMaterijal;
	
	public Font taiFont;
	public Material taiMaterijal;
	
	
	public TextMesh[] Tekstovi;
	
	private TextAsset aset;
	
	private int counter = 0;
	
	string[] languages = {"Engleski","Francuski","Spanski","Nemacki","Portugalski","Ruski","Holandski","Italijanski","Arapski",	"Danski","Poljski","Tajlandski","Indonezanski","Malezijski","Vijetnamski","Turski","Srpski","Hrvatski", "Japanski","Kineski","Koreanski","Madjarski","Norveski","Svedski","Rumunski","Ceski"};
	

	/// <summary>
	/// Each entry is a child index into the XML's first node, and entry i feeds Tekstovi[i], so
	/// Tekstovi needs at least as many elements as this array.
	/// </summary>
	int[] brojkeZaTekstove = {11,9,10,13,7,14,15,16,29,30,31,32,33};
	
	// Use this for initialization
	void Start () {
	
		PodesiJezik();
	}
	

	private void PodesiJezik(){
		
		string Jezik = PlayerPrefs.GetString("language", "Engleski");
		float skala = 1.0f;
		Vector3 p = new Vector3(1,1,1);
		
		// With no stored preference, the "Engleski" resource under Lokalizacija/MiniIgrice is
		// loaded.
		aset = (TextAsset)Resources.Load("Lokalizacija/MiniIgrice/"+Jezik);
		
		XmlDocument doc = new XmlDocument();
		// With XmlResolver set to null, no external resources referenced by the XML are fetched.
		doc.XmlResolver = null;
		doc.LoadXml(aset.ToString());
		
		XmlNode tabele = doc.FirstChild;
		
		if(Jezik == "Tajlandski"){PromeniFontZaTai();}else if(Jezik != "Tajlandski"){VartiObicanFont();}
		

		for(int i = 0;i<brojkeZaTekstove.Length;i++){
			
			// Text and scale come from the same child node. Its first attribute is parsed with the
			// invariant culture, so "0.8" reads as 0.8 even on devices that use a decimal comma.
			Tekstovi[i].text = tabele.ChildNodes[brojkeZaTekstove[i]].InnerText;
			
			//podesi size u skladu sa normirnim podatkom
			skala = float.Parse(tabele.ChildNodes[brojkeZaTekstove[i]].Attributes[0].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
			
			
			p.x = skala;
			p.y = skala;
			p.z = skala;
			
			
			
			Tekstovi[i].transform.localScale = p;
			
		}

		
		if(Jezik == "Arapski"){
			
			SrediArapskiObicni();
		}
		
	}
	
	
	
	private void PromeniFontZaTai(){

		
		for(int i = 0;i<brojkeZaTekstove.Length;i++){
			
			Tekstovi[i].font = taiFont;
			
			Tekstovi[i].GetComponent<Renderer>().material = taiMaterijal;
			
		}
	}
	
	private void VartiObicanFont(){
		
		for(int i = 0;i<brojkeZaTekstove.Length;i++){
			
			Tekstovi[i].font = ObicanFont;
			
			Tekstovi[i].GetComponent<Renderer>().material = ObicanFontMaterijal;
			
		}
	}
	
	
	private void SrediArapskiObicni(){
		
		
		for(int i = 0;i<brojkeZaTekstove.Length;i++){
			// This runs after the texts are set, so it works on the final localised strings.
			Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
		}
		
	}
	
	
}
