/*
 * Localizes texts. PromeniJezik reads the saved language name (default Engleski), loads the
 * matching XML resource and picks the Tajlandski or regular font. It then copies selected child
 * nodes of the document's first node into Tekstovi, scaling each one by that node's first
 * attribute. Arabic text is reshaped afterwards.
 */
using UnityEngine;
using System.Xml;

public class XMLWatchOut : MonoBehaviour {

	public Font ObicanFont;
	public Font taiFont;
	public Material ObicanFontMaterijal;
	public Material taiMaterijal;
	
	
	public TextMesh[] Tekstovi;
	private TextAsset aset;
	private string[] languages =new string[]{"Engleski","Francuski","Spanski","Nemacki","Portugalski","Ruski",
				"Holandski","Italijanski","Arapski","Danski","Poljski","Tajlandski","Indonezanski","Malezijski",
				"Vijetnamski","Turski","Srpski","Hrvatski","Japanski","Kineski","Koreanski","Madjarski","Norveski",
				"Svedski","Rumunski","Ceski"};
	
	/// <summary>
	/// Child node indices in Tekstovi order: Tekstovi[0] gets node 11, Tekstovi[1] gets node 9, and
	/// so on, so Tekstovi needs at least 8 entries.
	/// </summary>
	private int[] brojkeZaTekstove = new int[8]{11,9,10,13,4,5,6,3};
				
 
	
	private int counter;
	// Use this for initialization
	void Start () {
		PromeniJezik();
	}
	

	public void PromeniJezik()
	{
		string jez = PlayerPrefs.GetString("language","Engleski");
		float sc=1;
		Vector3 skalaZaTekstove = new Vector3(1,1,1);
		aset = (TextAsset)Resources.Load("Lokalizacija/MiniIgrice/"+jez);
			
		XmlDocument Doc = new XmlDocument();
		// A null resolver keeps the parser from fetching external resources that the XML refers
		// to.
		Doc.XmlResolver = null;
		Doc.LoadXml(aset.ToString());
			
		// FirstChild is the document's first node, so the XML must begin directly with the root
		// element for these indices to land.
		XmlNode node=Doc.FirstChild;
		if(jez == "Tajlandski")
		{
			PromeniFontZaTai();
		}
		else if(jez != "Tajlandski")
		{
			VartiObicanFont();
		}
		for(int i=0; i<brojkeZaTekstove.Length; i++)
		{
			Tekstovi[i].text = node.ChildNodes[ brojkeZaTekstove[i] ].InnerText;
			
			// Parsed with the invariant culture so that "0.8" reads the same on every device; 0.8
			// scales the text to 0.8 on all three axes.
			sc = float.Parse(node.ChildNodes[brojkeZaTekstove[i]].Attributes[0].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
			
			skalaZaTekstove.x = sc;
			skalaZaTekstove.y = sc; 
			skalaZaTekstove.z = sc;
			
			Tekstovi[i].transform.localScale = skalaZaTekstove;
		}


		// Runs after the texts are assigned because it reshapes the text already set.
		if(jez == "Arapski")
		{
			  SrediArapskiObicni();
		}
		
	}
	
	void PromeniFontZaTai()
	{
		for(int i=0; i<brojkeZaTekstove.Length; i++)
		{
			Tekstovi[i].font = taiFont;
			Tekstovi[i].GetComponent<Renderer>().material = taiMaterijal;
		}
		
	}
	
	void VartiObicanFont()
	{
		for(int i=0; i<brojkeZaTekstove.Length; i++) 
		{
			Tekstovi[i].font = ObicanFont;
			Tekstovi[i].GetComponent<Renderer>().material = ObicanFontMaterijal;
		}
		
	}	
	
	void SrediArapskiObicni()
	{
		for(int i=0; i<brojkeZaTekstove.Length; i++)
		{
			Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
		}
	}
}
