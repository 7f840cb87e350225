/*
 * Fills the mini-game's text meshes from a localization XML chosen by the saved language.
 * PromeniJezik loads the file, sets the Thai font or the regular font and material on every
 * TextMesh, copies text and a per-entry scale from fixed child indices, and reshapes Arabic text
 * last.
 */
using UnityEngine;
using System.Xml;	//dodat za xml

public class xmlParserSmash: MonoBehaviour
{

    //fontovi
    public Font ObicanFont;
    public Material ObicanFontMaterijal;
    public Font taiFont;
    public Material taiMaterijal;

    public TextMesh[] Tekstovi;
    TextAsset aset;

    int counter;

    string[] languages = {
			"Engleski", //0
			"Francuski", //1
			"Spanski", //2
			"Nemacki", //3
			"Portugalski", //4
			"Ruski", //5
			"Holandski", //6
			"Italijanski", //7
			"Arapski", //8
			"Danski", //9
			"Poljski", //10
			"Tajlandski", //11
			"Indonezanski", //12
			"Malezijski", //13
			"Vijetnamski", //14
			"Turski", //15
			"Srpski", //16
			"Hrvatski", //17
			"Japanski", //18
			"Kineski", //19
			"Koreanski", //20
			"Madjarski", //21
			"Norveski", //22
			"Svedski", //23
			"Rumunski", //24
			"Ceski" //25

		};

    int[] brojkeZaTekstove = { 25, 26, 27, 11, 9, 10, 13 };


    // Use this for initialization
    void Start()
    {
        PromeniJezik();
    }

    public void PromeniJezik()
    {
        // Falls back to Engleski when no language was saved; the name is also the file name under
        // Lokalizacija/MiniIgrice in Resources.
        string trenutniJezik = PlayerPrefs.GetString("language", "Engleski");//default english
        float modelSize = 1;
        Vector3 tempSCALE = new Vector3(1, 1, 1);
        
		// If the file is missing, aset stays null and aset.ToString below throws.
		aset = (TextAsset)Resources.Load("Lokalizacija/MiniIgrice/"+trenutniJezik);  
		
        XmlDocument theStringDatabase = new XmlDocument();//pravi xml pomocni
        theStringDatabase.LoadXml(aset.ToString()); //setuj string
        XmlNode rootStringNode = theStringDatabase.FirstChild;//uzmi prvo dete
		
		//checkiranje fonta
		if(trenutniJezik=="Tajlandski"){
			PromeniFontZaTai();
		}else if(trenutniJezik!="Tajlandski"){
			VartiObicanFont();
		}
		
        for (int i = 0; i < brojkeZaTekstove.Length; i++)
        {
            // Tekstovi[i] takes the root child at index brojkeZaTekstove[i], so Tekstovi[0] reads
            // child 25 and Tekstovi[3] reads child 11. The node's first attribute holds a uniform
            // scale, parsed with invariant culture so a dot decimal reads the same under any
            // device locale.
            Tekstovi[i].text = rootStringNode.ChildNodes[brojkeZaTekstove[i]].InnerText;
			
			modelSize = float.Parse(rootStringNode.ChildNodes[brojkeZaTekstove[i]].Attributes[0].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
			
			tempSCALE.x=modelSize;
			tempSCALE.y=modelSize;
			tempSCALE.z=modelSize;
			
			Tekstovi[i].transform.localScale=tempSCALE;
			
        }

		// Runs after the texts are assigned because it rewrites their current text.
		if(trenutniJezik=="Arapski"){
			SrediArapskiObicni();
		}
    }
	
	void PromeniFontZaTai(){
		for(int i=0;i<brojkeZaTekstove.Length;i++)
        {
			Tekstovi[i].font=taiFont;
			Tekstovi[i].GetComponent<Renderer>().material=taiMaterijal;
        }
	}
	
	void VartiObicanFont(){
		for(int i=0;i<brojkeZaTekstove.Length;i++)
        {
			Tekstovi[i].font=ObicanFont;
			Tekstovi[i].GetComponent<Renderer>().material=ObicanFontMaterijal;
        }
	}
	
	void SrediArapskiObicni(){
		for(int i=0;i<brojkeZaTekstove.Length;i++)
        {
			Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
		}
	}
}
