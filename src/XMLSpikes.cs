/*
 * Localizes a fixed set of TextMesh labels. It reads the language name from PlayerPrefs,
 * defaulting to "Engleski", and loads the XML TextAsset of the same name from Resources. It picks
 * the Thai or regular font for every label, then copies the text and scale from selected child
 * nodes. Arabic text is reshaped last.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using ArabicSupport;
using UnityEngine.UI;

public class XMLSpikes : MonoBehaviour {

	public Font ObicanFont;
	public Material ObicanFontMaterijal;
	public Font taiFont;
	public Material taiMaterijal;
	public TextMesh[] Tekstovi;

	private TextAsset aset;
	private int counter=0;

	private string[] languages = new string[]{"Engleski","Francuski","Spanski","Nemacki","Portugalski","Ruski","Holandski","Italijanski","Arapski","Danski","Poljski","Tajlandski","Indonezanski","Malezijski","Vijetnamski","Turski","Srpski","Hrvatski","Japanski","Kineski","Koreanski","Madjarski","Norveski","Svedski","Rumunski","Ceski"};
	/// <summary>
	/// Each entry is a child-node index under the XML root, and entry i fills Tekstovi[i]. Tekstovi
	/// therefore needs at least 11 elements.
	/// </summary>
	private int[] brojkeZaTekstove = new int[]{11,9,10,13,15,2,29,30,31,32,33};

	// Use this for initialization
	void Start () {
		PromeniJezik();

	}


	public void PromeniJezik () 
	{
		string odabran = PlayerPrefs.GetString ("language", "Engleski");


		float vel=1.0f;
		Vector3 skal;
		skal.x=1.0f;
		skal.y=1.0f;
		skal.z=1.0f;


		// The language string is the file name, e.g. "Ruski" loads Lokalizacija/MiniIgrice/Ruski.
		// If no such resource exists, aset is null and the next line throws.
		aset = (TextAsset) Resources.Load ("Lokalizacija/MiniIgrice/"+odabran);
		XmlDocument xml = new XmlDocument();
		xml.LoadXml (aset.ToString());
		
		// FirstChild is used as the root element, so the file must begin with that element and not
		// with a declaration or comment.
		XmlNode node = xml.FirstChild;

		if (odabran == "Tajlandski") {
			PromeniFontZaTai ();
		} else if (odabran != "Tajlandski") {
			VartiObicanFont ();
		}

		for (int i = 0; i < brojkeZaTekstove.Length; i++)
		{
			Tekstovi[i].text= node.ChildNodes[brojkeZaTekstove[i]].InnerText;

			// The first attribute is parsed with invariant culture as a uniform scale, so "0.8"
			// gives localScale (0.8, 0.8, 0.8) on any device locale.
			vel=float.Parse (node.ChildNodes[brojkeZaTekstove[i]].Attributes[0].Value, CultureInfo.InvariantCulture);
			skal.x=vel;
			skal.y=vel;
			skal.z=vel;
			Tekstovi[i].transform.localScale=skal;
		}

		// Runs after the texts are assigned because ArabicFixer reshapes the strings already set
		// on each label.
		if (odabran == "Arapski") {
			SrediArapskiObicni();
		}

	}

	private void PromeniFontZaTai()
	{
		for (int i = 0; i < brojkeZaTekstove.Length; i++)
		{
			Tekstovi[i].font=taiFont;
			Tekstovi[i].GetComponent<Renderer>().material=taiMaterijal;
		}
	}

	private void VartiObicanFont()
	{
		
		for (int i = 0; i < brojkeZaTekstove.Length; i++)
		{
			Tekstovi[i].font=ObicanFont;
			Tekstovi[i].GetComponent<Renderer>().material=ObicanFontMaterijal;
		}
	}

	private void SrediArapskiObicni()
	{
		for (int i = 0; i < brojkeZaTekstove.Length; i++)
		{
			Tekstovi[i].text = ArabicFixer.Fix(Tekstovi[i].text);
		}
		
	}
}
