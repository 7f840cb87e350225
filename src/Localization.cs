/*
 * Holds the main game's texts for the chosen language and hands them out. The texts come from
 * Resources "Lokalizacija/Main/<language>", where <language> is the name stored under
 * PlayerPrefs "language" (the same name the mini-games, notifications and the logo read).
 * GetText2 gives one text by its number. ChangeLanguageByIndex turns the language screen's
 * langIndex into that name and passes the item names, the subscription screen's texts and the
 * reminder texts to the objects that wait for them, and has the level label written again; Start
 * does the same for the saved language.
 * Arabic texts that go straight onto the screen are shaped with ArabicFixer; reminder texts are
 * not, because ControlNotifications shapes them itself.
 */
using System.Globalization;
using System.Xml;
using UnityEngine;
using ArabicSupport;

public class Localization : MonoBehaviour
{
	public DressLiving DecorLiving;
	public EmailSubscription Subscription;
	public ControlNotifications ControlNotif;
	public LevelController Level;

	// In the order of the language screen's buttons; langIndex 0 (the default) is English.
	private static string[] languages = {"Engleski", "Arapski"};

	private static string loadedLanguage;
	private static string[] texts;
	private static string[] items;
	private static float[] itemSizes;
	private static string[] subscribeTexts;
	private static float[] subscribeSizes;
	private static string[] notifTexts;

	void Start()
	{
		// The first time, the language screen's index follows the language the phone set.
		if(!PlayerPrefs.HasKey("langIndex"))
		{
			PlayerPrefs.SetInt("langIndex", System.Array.IndexOf(languages, CurrentLanguage()));
		}
		HandOutTexts();
	}

	public void ChangeLanguageByIndex(int langIndex)
	{
		PlayerPrefs.SetString("language", languages[langIndex]);
		HandOutTexts();
	}

	public static string GetText2(int index)
	{
		Load();
		return Shown(texts[index]);
	}

	private void HandOutTexts()
	{
		Load();
		if(DecorLiving != null)
		{
			DecorLiving.ChangeLanguage(ShownAll(items), itemSizes);
		}
		if(Subscription != null)
		{
			Subscription.Localize(ShownAll(subscribeTexts), subscribeSizes);
		}
		if(ControlNotif != null)
		{
			ControlNotif.SetNotifTexts(notifTexts);
		}
		if(Level != null)
		{
			Level.SetLevelText();
		}
	}

	// A stored name with no texts of its own (set by the phone) falls back to English.
	private static string CurrentLanguage()
	{
		string jezik = PlayerPrefs.GetString("language", "Engleski");
		if(System.Array.IndexOf(languages, jezik) < 0)
		{
			jezik = "Engleski";
		}
		return jezik;
	}

	private static void Load()
	{
		string jezik = CurrentLanguage();
		if(jezik == loadedLanguage)
		{
			return;
		}
		TextAsset aset = (TextAsset)Resources.Load("Lokalizacija/Main/" + jezik);
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(aset.ToString());
		XmlNode root = doc.DocumentElement;
		texts = Read(root.SelectSingleNode("Tekstovi"), out _);
		items = Read(root.SelectSingleNode("Predmeti"), out itemSizes);
		subscribeTexts = Read(root.SelectSingleNode("Pretplata"), out subscribeSizes);
		notifTexts = Read(root.SelectSingleNode("Notifikacije"), out _);
		loadedLanguage = jezik;
	}

	// Each <t id="n" size="s"> goes to slot n; slots with no entry stay empty, size defaults to 1.
	private static string[] Read(XmlNode section, out float[] sizes)
	{
		XmlNodeList list = section.SelectNodes("t");
		int count = 0;
		foreach(XmlNode node in list)
		{
			count = System.Math.Max(count, int.Parse(node.Attributes["id"].Value) + 1);
		}
		string[] result = new string[count];
		sizes = new float[count];
		for(int i = 0; i < count; i++)
		{
			result[i] = string.Empty;
			sizes[i] = 1f;
		}
		foreach(XmlNode node in list)
		{
			int id = int.Parse(node.Attributes["id"].Value);
			result[id] = node.InnerText;
			if(node.Attributes["size"] != null)
			{
				sizes[id] = float.Parse(node.Attributes["size"].Value, CultureInfo.InvariantCulture);
			}
		}
		return result;
	}

	private static string Shown(string text)
	{
		if(loadedLanguage == "Arapski")
		{
			return ArabicFixer.Fix(text);
		}
		return text;
	}

	private static string[] ShownAll(string[] list)
	{
		string[] result = new string[list.Length];
		for(int i = 0; i < list.Length; i++)
		{
			result[i] = Shown(list[i]);
		}
		return result;
	}
}
