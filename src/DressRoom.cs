/*
 * What the kitchen's, the bedroom's and the bathroom's decor catalogues and the pet's wardrobe share,
 * in the same role as DressLiving: categories of elements, each element showing its two objects when
 * viewed. The chosen (active) element of category c is kept under ActiveKey+c, seen and bought flags
 * under SeenKey+c and BoughtKey+c: the keys SaveGame reads and writes for that catalogue. Colours
 * (the bathroom, the wardrobe) and new elements (the wardrobe) are their own catalogues' business.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class DressRoom : MonoBehaviour
{
	/// <summary>
	/// Elements are listed in browsing order. paletteIndex is read only by catalogues that colour
	/// by category.
	/// </summary>
	[System.Serializable]
	public class Category
	{
		public Element[] elements;
		public int paletteIndex;
	}

	[System.Serializable] 
	public class Element
	{
		public string elementName;	
		public bool bought;
		public bool seen;
		/// <summary>
		/// active marks the chosen element, which is saved under ActiveKey. current marks the one
		/// being browsed. After SetActiveProp and ViewElement, at most one element in the category
		/// has each flag set.
		/// </summary>
		public bool active;
		public bool current;
		public bool premium;
		/// <summary>
		/// An element is usable once ConstSet.level reaches this value. Values of 1 or less never
		/// count as new.
		/// </summary>
		public int unlockAtLvl;
		public int price;

		public GameObject Object1;
		public GameObject Object2;

		public bool colorable;
		public int currentColorIndex;
		public bool boolNew;
	}

	[System.Serializable]
	public class ColoringPalette
	{
		public Color[] list;
	}

	public Category[] catArray;

	public GameObject MainDressUpBadge;
	public TextMesh newElementsCountBadge;

	/// <summary>
	/// ViewElement sets this, and CurrentElement reads it. It is 0 until the first view.
	/// </summary>
	int currentCategoryIndex;
	bool start = true;

	protected abstract string ActiveKey { get; }
	protected abstract string SeenKey { get; }
	protected abstract string BoughtKey { get; }

	// What a room does after an element is shown, and before the chosen elements are restored.
	protected virtual void Viewed(int categoryIndex, int elementIndex) { }
	protected virtual void RestoreColours() { }

	/// <summary>
	/// For example, counts {0,2,1} give 3. At 0 the badge is hidden, but its text is still written.
	/// </summary>
	public void SetNewElementsBadgeMainInterface()
	{
		int newElementsSum = 0;
		foreach (int count in GetCategoryIndecesAndElementsNumberForUnseenElements())
		{
			newElementsSum += count;
		}
		MainDressUpBadge.SetActive(newElementsSum != 0);
		newElementsCountBadge.text = newElementsSum.ToString();
	}

	/// <summary>
	/// Holds one entry per category, at that category's index, giving the number of its new
	/// elements.
	/// </summary>
	public List<int> GetCategoryIndecesAndElementsNumberForUnseenElements()
	{
		List<int> newElements = new List<int>();
		for (int i = 0; i < catArray.Length; i++)
		{
			newElements.Add(getUnseenElements(i).Count);
		}
		return newElements;
	}

	public List<int> getUnseenElements(int categoryIndex)
	{
		List<int> newElements = new List<int>();
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (IsUnseen(catArray[categoryIndex].elements[i]))
			{
				newElements.Add(i);
			}
		}
		return newElements;
	}

	/// <summary>
	/// For example, at level 5 an unseen element unlocked at 3 is new, one unlocked at 7 is not
	/// yet, and one unlocked at 1 never is.
	/// </summary>
	bool IsUnseen(Element element)
	{
		return !element.seen && ConstSet.level >= element.unlockAtLvl && element.unlockAtLvl > 1;
	}

	/// <summary>
	/// The element is viewed first and then marked active, so it ends up shown, current and chosen.
	/// </summary>
	protected void SetElement(int categoryIndex, int elementIndex)
	{
		ViewElement(categoryIndex, elementIndex);
		SetActiveProp(categoryIndex, elementIndex);
	}

	public void SetActiveProp(int categoryIndex, int elementIndex)
	{
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			catArray[categoryIndex].elements[i].active = (i == elementIndex);
		}
	}

	/// <summary>
	/// Brings back the chosen element of every other category. A category with no active element
	/// (1000) is left as it is.
	/// </summary>
	public void ResetOtherElements(int exceptThisCat)
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			if (i != exceptThisCat && getActiveElementIndex(i) != 1000)
			{
				ViewElement(i, getActiveElementIndex(i));
			}
		}
	}

	// Shows the objects of one element of the category and hides the others (-1: none shown).
	protected void ShowElement(int categoryIndex, int elementIndex)
	{
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			catArray[categoryIndex].elements[i].Object1.SetActive(i == elementIndex);
			catArray[categoryIndex].elements[i].Object2.SetActive(i == elementIndex);
		}
	}

	/// <summary>
	/// Only an unlocked element is marked seen, so a locked one that is previewed still counts as
	/// new later. Viewed runs last and sees the updated state.
	/// </summary>
	public void ViewElement(int categoryIndex, int elementIndex)
	{
		ShowElement(categoryIndex, elementIndex);
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			catArray[categoryIndex].elements[i].current = (i == elementIndex);
		}
		if (ConstSet.level >= catArray[categoryIndex].elements[elementIndex].unlockAtLvl)
		{
			catArray[categoryIndex].elements[elementIndex].seen = true;
		}
		currentCategoryIndex = categoryIndex;
		Viewed(categoryIndex, elementIndex);
	}

	public int getCurrentCategoryIndex()
	{
		return currentCategoryIndex;
	}

	/// <summary>
	/// With 4 elements, current 3 wraps to 0. With no current element (1000), 1001 also gives 0.
	/// </summary>
	public int getNextElementIndex(int categoryIndex)
	{
		int index = getCurrentElementIndex(categoryIndex) + 1;
		if (index > catArray[categoryIndex].elements.Length - 1)
		{
			index = 0;
		}
		return index;
	}

	public int getPreviousElementIndex(int categoryIndex)
	{
		// With 4 elements, current 0 gives 3. With no current element (1000), 999 is caught by the
		// second check and gives 0.
		int index = getCurrentElementIndex(categoryIndex) - 1;
		if (index < 0)
		{
			index = catArray[categoryIndex].elements.Length - 1;
		}
		if (index > catArray[categoryIndex].elements.Length - 1)
		{
			index = 0;
		}
		return index;
	}

	/// <summary>
	/// A new element is already unlocked, so ViewElement marks it seen. Each call therefore moves
	/// on to the next new one, until none is left.
	/// </summary>
	public void ViewNextUnseenElement(int categoryIndex)
	{
		List<int> unseen = getUnseenElements(categoryIndex);
		if (unseen.Count > 0)
		{
			ViewElement(categoryIndex, unseen[0]);
		}
	}

	public void ViewNextElement(int categoryIndex)
	{
		ViewElement(categoryIndex, getNextElementIndex(categoryIndex));
	}

	public void ViewPrevElement(int categoryIndex)
	{
		ViewElement(categoryIndex, getPreviousElementIndex(categoryIndex));
	}

	public int getCurrentElementIndex(int categoryIndex)
	{
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (catArray[categoryIndex].elements[i].current)
			{
				return i;
			}
		}
		// 1000 stands for "no element". The next and previous steps turn it into 0.
		return 1000;
	}

	public int getActiveElementIndex(int categoryIndex)
	{
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (catArray[categoryIndex].elements[i].active)
			{
				return i;
			}
		}
		return 1000;
	}

	/// <summary>
	/// Needs a current element in the category that was viewed last.
	/// </summary>
	Element CurrentElement()
	{
		return catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())];
	}

	public string GetCurrentElementName()
	{
		return CurrentElement().elementName;
	}

	public bool IsCurrentElementSelected()
	{
		return CurrentElement().active;
	}

	public bool IsCurrentElementLocked()
	{
		Element element = CurrentElement();
		// Locked only when the level is too low and the element is neither premium nor priced. For
		// example, at level 2 with unlockAtLvl 4, price 0 gives locked, and price 30 gives not
		// locked.
		return element.unlockAtLvl > ConstSet.level && !element.premium && element.price <= 0;
	}

	/// <summary>
	/// Every gate must pass: the level is reached, a premium element requires ConstSet.fullGame,
	/// and a priced element must already be bought.
	/// </summary>
	public bool IsCurrentElementSelect()
	{
		Element element = CurrentElement();
		if (element.unlockAtLvl > ConstSet.level)
		{
			return false;
		}
		if (element.premium && !ConstSet.fullGame)
		{
			return false;
		}
		return !(element.price > 0 && !element.bought);
	}

	public bool IsCurrentElementPremium()
	{
		return CurrentElement().premium;
	}

	public bool IsCurrentElementBuyable()
	{
		return CurrentElement().price > 0 && !CurrentElement().bought;
	}

	public void SetCurrentElementBought()
	{
		CurrentElement().bought = true;
	}

	public int getCurrentElementPrice()
	{
		return CurrentElement().price;
	}

	public int getCurrentElementUnlockLvl()
	{
		return CurrentElement().unlockAtLvl;
	}

	void GetSeenAndBought()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			// Asks for one entry per element, with false as the default. SetSeenAndBought writes
			// these same keys.
			bool[] seenElements = PlayerPrefsX.GetBoolArray(SeenKey+i.ToString(), false, catArray[i].elements.Length);
			bool[] boughtElements = PlayerPrefsX.GetBoolArray(BoughtKey+i.ToString(), false, catArray[i].elements.Length);
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				catArray[i].elements[j].seen = seenElements[j];
				catArray[i].elements[j].bought = boughtElements[j];
			}
		}
	}

	void SetSeenAndBought()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			bool[] seenElements = new bool[catArray[i].elements.Length];
			bool[] boughtElements = new bool[catArray[i].elements.Length];
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				seenElements[j] = catArray[i].elements[j].seen;
				boughtElements[j] = catArray[i].elements[j].bought;
			}
			PlayerPrefsX.SetBoolArray(SeenKey+i.ToString(), seenElements);
			PlayerPrefsX.SetBoolArray(BoughtKey+i.ToString(), boughtElements);
		}
	}

	void OnEnable()
	{
		// The flags are loaded first, so the seen marks that GetActiveData's views add are kept
		// rather than overwritten.
		GetSeenAndBought();
		GetActiveData();
	}

	/// <summary>
	/// The seen and bought flags reach PlayerPrefs only here, and Save writes them to disk.
	/// </summary>
	public void SetOnEnd()
	{
		SetSeenAndBought();
		PlayerPrefs.Save();
	}

	public virtual void SetActiveDataForCategory(int categoryIndex)
	{
		// The browsed element is stored as the category's choice. It is virtual so that the
		// wardrobe can add its costume rule.
		PlayerPrefs.SetInt(ActiveKey+categoryIndex.ToString(), getCurrentElementIndex(categoryIndex));
		SetElement(categoryIndex, getCurrentElementIndex(categoryIndex));
	}

	public virtual void GetActiveData()
	{
		RestoreColours();
		for (int i = 0; i < catArray.Length; i++)
		{
			// When no key is stored, the element already marked active is used.
			SetElement(i, PlayerPrefs.GetInt(ActiveKey+i.ToString(), getActiveElementIndex(i)));
		}
	}

	/// <summary>
	/// The first call only clears start. After that, each return from pause (paused false) reloads
	/// the chosen elements from PlayerPrefs.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if (!paused && !start)
		{
			GetActiveData();
		}
		else if (start)
		{
			start = false;
		}
	}
}
