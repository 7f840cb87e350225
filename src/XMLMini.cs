/*
 * Localizes ten TextMesh labels once, at Start. PodesiJezik reads the language name from
 * PlayerPrefs, defaulting to Engleski, and loads that XML TextAsset under Lokalizacija/MiniIgrice.
 * It sets the Thai font and material only for Tajlandski and the ordinary pair otherwise. Each
 * label then takes text and a uniform scale from a chosen child of the document's first node. For
 * Arapski, the finished texts are passed through ArabicSupport.ArabicFixer.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;

public class XMLMini : MonoBehaviour {
	public Font ObicanFont;
	public Material ObicanFontMaterijal;
	public Font taiFont;
	public Material taiMaterijal;
	public TextMesh[] Tekstovi;
	
	private string[] languages =new string[]{"Engleski", "Francuski","Spanski","Nemacki","Portugalski","Ruski","Holandski","Italijanski","Arapski","Danski","Poljski","Tajlandski","Indonezanski","Malezijski","Vijetnamski","Turski","Srpski","Hrvatski","Japanski","Kineski","Koreanski","Madjarski","Norveski","Svedski","Rumunski","Ceski" 
	};
	private TextAsset aset;
	private int counter;
	
	/// <summary>
	/// Root child indices in Tekstovi order: Tekstovi[0] takes child 11 and Tekstovi[1] child 9;
	/// Tekstovi needs at least ten labels.
	/// </summary>
	private int[] brojkeZaTekstove = {11,9,10,13,3,29,30,31,32,33};
	// Use this for initialization
	void Start () {
		PodesiJezik();
	}
	
	void PodesiJezik()
	{
		string languageShortName = PlayerPrefs.GetString("language","Engleski");
		float size = 1;
		Vector3 zaSkaliranje = new Vector3(1,1,1);
		
		aset = (TextAsset)Resources.Load("Lokalizacija/MiniIgrice/" + languageShortName);
		XmlDocument doc = new XmlDocument();
		// With no resolver, no external entities or DTDs are fetched while parsing.
		doc.XmlResolver = null;
		doc.LoadXml(aset.ToString());
		XmlNode entriesNode = doc.FirstChild;// ovde gde se elementi obuhvataju
		
		if(languageShortName == "Tajlandski")
		{
			PromeniFontZaTai();
		}
		else if(languageShortName != "Tajlandski")
		{
			VartiObicanFont();
		}
		
		
		for (int i = 0; i < brojkeZaTekstove.Length; i++) {
			Tekstovi[i].text = entriesNode.ChildNodes[brojkeZaTekstove[i]].InnerText;
			// The first attribute is read with the invariant culture, so "1.2" scales the label to
			// 1.2 on each axis under any device locale.
			size = float.Parse(entriesNode.ChildNodes[brojkeZaTekstove[i]].Attributes[0].Value.ToString(), CultureInfo.InvariantCulture);
			zaSkaliranje.x = size;
			zaSkaliranje.y = size;
			zaSkaliranje.z = size;
			Tekstovi[i].transform.localScale = zaSkaliranje;
		}
		// Runs after all text is set, so the fixer sees the loaded strings.
		if(languageShortName == "Arapski"){
			SrediArapskiObicni();
		}
	}
	
	void PromeniFontZaTai()
	{
		for (int i = 0; i < brojkeZaTekstove.Length; i++)
		{
			Tekstovi[i].font = taiFont;
			Tekstovi[i].GetComponent<Renderer>().material = taiMaterijal;
		}
	}
	
	void VartiObicanFont()
	{
		for (int i = 0; i < brojkeZaTekstove.Length; i++)
		{
			Tekstovi[i].font = ObicanFont;
			Tekstovi[i].GetComponent<Renderer>().material = ObicanFontMaterijal;
		}
		
	}
	
	void SrediArapskiObicni(){
		for (int i = 0; i < brojkeZaTekstove.Length; i ++){
			Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
		}
	}
}
