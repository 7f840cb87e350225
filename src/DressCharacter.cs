/*
 * The pet's wardrobe, in the same role as DressLiving: six categories (btn0..btn5 of
 * CharacterDressUpInterface; btn6, eye colour, also views category 5). Category 0 holds costumes,
 * whose element 0 is "no costume": a worn costume hides the objects of categories 1..5, and wearing
 * anything of categories 1..5 takes the costume off. A colourable element is coloured from the
 * palette of its category (Category.paletteIndex). The chosen (active) element of category c is
 * kept under "characterActive"+c, whether a costume is worn under "costumeSelected" (1 or 0), the
 * colour of element e of category c under "colorActiveCharacterC"+c+"E"+e, seen and bought flags
 * under "characterSeen"+c and "boughtCharacter"+c, the keys SaveGame reads and writes.
 */
using System.Collections.Generic;
using UnityEngine;

public class DressCharacter : MonoBehaviour 
{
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
		public bool boolNew;
		public bool active;
		public bool current;
		public bool premium;
		public int unlockAtLvl;
		public int price;

		public GameObject Object1;
		public GameObject Object2;

		public bool colorable;
		public int currentColorIndex;
	}

	[System.Serializable]
	public class ColoringPalette
	{
		public Color[] list;
	}

	public Category[] catArray;

	public ColoringPalette[] palette;

	public GameObject MainDressUpBadge;
	public TextMesh newElementsCountBadge;

	int currentCategoryIndex;
	int costumeCategoryIndex = 0;
	bool start = true;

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

	bool IsUnseen(Element element)
	{
		return !element.seen && ConstSet.level >= element.unlockAtLvl && element.unlockAtLvl > 1;
	}

	void SetElement(int categoryIndex, int elementIndex)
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

	// Shows the objects of one element of the category and hides the others (-1: none shown).
	void ShowElement(int categoryIndex, int elementIndex)
	{
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			catArray[categoryIndex].elements[i].Object1.SetActive(i == elementIndex);
			catArray[categoryIndex].elements[i].Object2.SetActive(i == elementIndex);
		}
	}

	// Shows what the pet wears: the active costume alone, or the active elements of the other
	// categories. What is being browsed (current) is left as it is.
	public void ResetElements()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			ShowElement(i, getActiveElementIndex(i));
		}
		if (PlayerPrefs.GetInt("costumeSelected", 0) == 1)
		{
			DeactivateAllButCostumes();
		}
		else
		{
			DeactivateCostumes();
		}
	}

	// Browsing leaves the category: its current element goes back to the active one.
	public void ResetCategory(int categoryIndex)
	{
		int activeIndex = getActiveElementIndex(categoryIndex);
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			catArray[categoryIndex].elements[i].current = (i == activeIndex);
		}
	}

	public void ActivateCostumes()
	{
		ShowElement(costumeCategoryIndex, getCurrentElementIndex(costumeCategoryIndex));
	}

	public void DeactivateCostumes()
	{
		ShowElement(costumeCategoryIndex, -1);
	}

	public void ActivateAllButCostumes()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			if (i != costumeCategoryIndex)
			{
				ShowElement(i, getCurrentElementIndex(i));
			}
		}
	}

	public void DeactivateAllButCostumes()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			if (i != costumeCategoryIndex)
			{
				ShowElement(i, -1);
			}
		}
	}

	public void ViewElement(int categoryIndex, int elementIndex)
	{
		ShowElement(categoryIndex, elementIndex);
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			catArray[categoryIndex].elements[i].current = (i == elementIndex);
		}
		Element viewed = catArray[categoryIndex].elements[elementIndex];
		if (ConstSet.level >= viewed.unlockAtLvl)
		{
			viewed.seen = true;
		}
		if (viewed.colorable)
		{
			ColorElement(categoryIndex, elementIndex, viewed.currentColorIndex);
		}
		currentCategoryIndex = categoryIndex;
	}

	public void ColorElement(int categoryIndex, int elementIndex, int palletteColorIndex)
	{
		Element element = catArray[categoryIndex].elements[elementIndex];
		Color color = palette[catArray[categoryIndex].paletteIndex].list[palletteColorIndex];
		for (int i = 0; i < element.Object1.transform.childCount; i++)
		{
			element.Object1.transform.GetChild(i).GetComponent<SpriteRenderer>().color = color;
			element.Object2.transform.GetChild(i).GetComponent<SpriteRenderer>().color = color;
		}
		element.currentColorIndex = palletteColorIndex;
		PlayerPrefs.SetInt("colorActiveCharacterC"+categoryIndex.ToString()+"E"+elementIndex.ToString(), palletteColorIndex);
	}

	public int getCurrentCategoryIndex()
	{
		return currentCategoryIndex;
	}

	public int getCurrentColorIndex(int categoryIndex, int elementIndex)
	{
		return catArray[categoryIndex].elements[elementIndex].currentColorIndex;
	}

	// The caller passes the element index alone, having just viewed the element: the category is
	// the current one. An element that is not colourable has no colours.
	public int getColorPaletteLengthForCurrentElement(int elementIndex)
	{
		Color[] colors = getColorsForElement(currentCategoryIndex, elementIndex);
		return colors == null ? 0 : colors.Length;
	}

	public Color[] getColorsForElement(int categoryIndex, int elementIndex)
	{
		if (!catArray[categoryIndex].elements[elementIndex].colorable)
		{
			return null;
		}
		return (Color[])palette[catArray[categoryIndex].paletteIndex].list.Clone();
	}

	int getNextElementIndex(int categoryIndex)
	{
		int index = getCurrentElementIndex(categoryIndex) + 1;
		if (index > catArray[categoryIndex].elements.Length - 1)
		{
			index = 0;
		}
		return index;
	}

	int getPreviousElementIndex(int categoryIndex)
	{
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

	public void ViewNextNewElement(int categoryIndex)
	{
		for (int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if (catArray[categoryIndex].elements[i].boolNew)
			{
				catArray[categoryIndex].elements[i].boolNew = false;
				ViewElement(categoryIndex, i);
				break;
			}
		}
	}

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
		return element.unlockAtLvl > ConstSet.level && !element.premium && element.price <= 0;
	}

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
			bool[] seenElements = PlayerPrefsX.GetBoolArray("characterSeen"+i.ToString(), false, catArray[i].elements.Length);
			bool[] boughtElements = PlayerPrefsX.GetBoolArray("boughtCharacter"+i.ToString(), false, catArray[i].elements.Length);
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
			PlayerPrefsX.SetBoolArray("characterSeen"+i.ToString(), seenElements);
			PlayerPrefsX.SetBoolArray("boughtCharacter"+i.ToString(), boughtElements);
		}
	}

	void OnEnable()
	{
		GetSeenAndBought();
		GetActiveData();
	}

	public void SetOnEnd()
	{
		SetSeenAndBought();
		PlayerPrefs.Save();
	}

	public void SetActiveDataForCategory(int categoryIndex)
	{
		PlayerPrefs.SetInt("characterActive"+categoryIndex.ToString(), getCurrentElementIndex(categoryIndex));
		SetElement(categoryIndex, getCurrentElementIndex(categoryIndex));
		if (categoryIndex == costumeCategoryIndex)
		{
			PlayerPrefs.SetInt("costumeSelected", 1);
		}
		else
		{
			PlayerPrefs.SetInt("costumeSelected", 0);
			PlayerPrefs.SetInt("characterActive"+costumeCategoryIndex.ToString(), 0);
			SetActiveProp(costumeCategoryIndex, 0);
		}
		ResetElements();
	}

	public void GetActiveData()
	{
		for (int i = 0; i < catArray.Length; i++)
		{
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				if (catArray[i].elements[j].colorable)
				{
					ColorElement(i, j, PlayerPrefs.GetInt("colorActiveCharacterC"+i.ToString()+"E"+j.ToString(), 0));
				}
			}
		}

		// Costumes last, so that they are the current category when the dress-up screen opens on
		// a worn costume.
		for (int i = catArray.Length - 1; i >= 0; i--)
		{
			SetElement(i, PlayerPrefs.GetInt("characterActive"+i.ToString(), getActiveElementIndex(i)));
		}
		ResetElements();
	}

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
