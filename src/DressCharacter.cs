/*
 * The pet's wardrobe: six categories (btn0..btn5 of CharacterDressUpInterface; btn6, eye colour,
 * also views category 5). Category 0 holds costumes, whose element 0 is "no costume": a worn costume
 * hides the objects of categories 1..5, and wearing anything of categories 1..5 takes the costume off.
 * A colourable element is coloured from the palette of its category (Category.paletteIndex). Whether
 * a costume is worn is kept under "costumeSelected" (1 or 0), the colour of element e of category c
 * under "colorActiveCharacterC"+c+"E"+e, the keys SaveGame reads and writes.
 */
using UnityEngine;

public class DressCharacter : DressRoom
{
	public ColoringPalette[] palette;

	int costumeCategoryIndex = 0;

	protected override string ActiveKey { get { return "characterActive"; } }
	protected override string SeenKey { get { return "characterSeen"; } }
	protected override string BoughtKey { get { return "boughtCharacter"; } }

	protected override void Viewed(int categoryIndex, int elementIndex)
	{
		Element viewed = catArray[categoryIndex].elements[elementIndex];
		if (viewed.colorable)
		{
			ColorElement(categoryIndex, elementIndex, viewed.currentColorIndex);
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

	public int getCurrentColorIndex(int categoryIndex, int elementIndex)
	{
		return catArray[categoryIndex].elements[elementIndex].currentColorIndex;
	}

	// The caller passes the element index alone, having just viewed the element: the category is
	// the current one. An element that is not colourable has no colours.
	public int getColorPaletteLengthForCurrentElement(int elementIndex)
	{
		Color[] colors = getColorsForElement(getCurrentCategoryIndex(), elementIndex);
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

	public override void SetActiveDataForCategory(int categoryIndex)
	{
		base.SetActiveDataForCategory(categoryIndex);
		if (categoryIndex == costumeCategoryIndex)
		{
			PlayerPrefs.SetInt("costumeSelected", 1);
		}
		else
		{
			PlayerPrefs.SetInt("costumeSelected", 0);
			PlayerPrefs.SetInt(ActiveKey+costumeCategoryIndex.ToString(), 0);
			SetActiveProp(costumeCategoryIndex, 0);
		}
		ResetElements();
	}

	public override void GetActiveData()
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
			SetElement(i, PlayerPrefs.GetInt(ActiveKey+i.ToString(), getActiveElementIndex(i)));
		}
		ResetElements();
	}
}
