/*
 * Fills a fixed set of TextMesh labels with localized strings each time the component is enabled,
 * using the language saved in PlayerPrefs. PromeniJezik loads that language's XML from Resources
 * and sets every label to the Thai or the ordinary font and material. It then copies each label's
 * text and a uniform scale from the XML.
 */
using System.Globalization;
using System.Xml;
using UnityEngine;

public class xmlParserMajmuni : MonoBehaviour {

    public Font ObicanFont;
    public Font taiFont;
    public Material ObicanFontMaterijal;
    public Material taiMaterijal;

    public TextMesh[] Tekstovi;

    private string[] languages = {"Engleski","Francuski","Spanski","Nemacki","Portugalski","Ruski","Holandski","Italijanski","Arapski","Danski","Poljski","Tajlandski","Indonezanski","Malezijski","Vijetnamski","Turski","Srpski","Hrvatski","Japanski","Kineski","Koreanski","Madjarski","Norveski","Svedski","Rumunski","Ceski"};
	/// <summary>
	/// Child-node indices in the XML root, one per label: Tekstovi[i] reads child
	/// brojkeZaTekstove[i], so Tekstovi needs at least 12 entries in the matching order.
	/// </summary>
	private int[] brojkeZaTekstove = {34,35,36,9,10,13,11,29,30,31,32,33};

	private TextAsset aset;
    private int counter;


    void OnEnable()
    {
        PromeniJezik();
    }

	public void PromeniJezik()
	{
        string jezik = PlayerPrefs.GetString("language", "Engleski");
        float fs = 1f;
        Vector3 todo = new Vector3(1f, 1f, 1f);

        // The asset name is the stored language string, so every saved value needs a matching
        // file; if there is none, aset is null and ToString throws.
        aset = (TextAsset)Resources.Load("Lokalizacija/MiniIgrice/" + jezik);

        XmlDocument xml = new XmlDocument();

        xml.LoadXml(aset.ToString());

        XmlNode node = xml.FirstChild;

        if (jezik == "Tajlandski")
        {
            PromeniFontZaTai();
        }
        else if (jezik != "Tajlandski")
        {
            VartiObicanFont();
        }
		
		//ucitaj engleski ili nesto drugo, ucitaj sve osim imena
        for (int i = 0; i < brojkeZaTekstove.Length; i++)
        {
            Tekstovi[i].text = node.ChildNodes[brojkeZaTekstove[i]].InnerText;
            // The node's first attribute holds the scale, so a value of 0.8 sets the label's
            // localScale to (0.8, 0.8, 0.8).
            fs = float.Parse(node.ChildNodes[brojkeZaTekstove[i]].Attributes[0].Value.ToString(), CultureInfo.InvariantCulture);
            todo.x = fs;
            todo.y = fs;
            todo.z = fs;
            Tekstovi[i].transform.localScale = todo;
        }


        if(jezik == "Arapski")
        {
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

    void VartiObicanFont()//VRATI na engleski font ako se ne koristi tajlandski!
    {
        for (int i = 0; i < brojkeZaTekstove.Length; i++)
        {
            Tekstovi[i].font = ObicanFont;
            Tekstovi[i].GetComponent<Renderer>().material = ObicanFontMaterijal;
        }
    }

    void SrediArapskiObicni()
    {
        for (int i = 0; i < brojkeZaTekstove.Length; i++)
        {
            Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
            Debug.Log("ARAPSKI");
        }
    }

}
