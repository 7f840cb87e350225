/*
 * The bathroom's decor catalogue: five categories (btn0..btn4 of BathroomDecorInterface). Category 2 is
 * colourable, its element i coloured from palette[i] like the living room's rug; the colour of element i
 * is kept under "colorActiveBathC2E"+i, the key SaveGame reads and writes.
 */
using UnityEngine;

/// <summary>
/// Each stored colour key holds a palette index for one element of category 2, and 0 when nothing
/// was stored.
/// </summary>
public class DressBathRoom : DressRoom
{
	/// <summary>
	/// Indexed by element, not by Category.paletteIndex: element i of category 2 takes palette[i],
	/// so this needs an entry for each element of that category.
	/// </summary>
	public ColoringPalette[] palette;

	int colorCategoryIndex = 2;

	protected override string ActiveKey { get { return "bathActive"; } }
	protected override string SeenKey { get { return "BathroomSeen"; } }
	protected override string BoughtKey { get { return "boughtBathroom"; } }

	/// <summary>
	/// Viewing an element of category 2 re-applies its own colour index; ColorElement then writes
	/// that index back to PlayerPrefs as well.
	/// </summary>
	protected override void Viewed(int categoryIndex, int elementIndex)
	{
		if (categoryIndex == colorCategoryIndex)
		{
			ColorElement(categoryIndex, elementIndex, getCurrentColorIndex(categoryIndex, elementIndex));
		}
	}

	/// <summary>
	/// GetActiveData calls this before any element is viewed, so each stored colour is read before
	/// Viewed can write currentColorIndex over its key.
	/// </summary>
	protected override void RestoreColours()
	{
		for (int i = 0; i < catArray[colorCategoryIndex].elements.Length; i++)
		{
			ColorElement(colorCategoryIndex, i, PlayerPrefs.GetInt("colorActiveBathC2E"+i.ToString(), 0));
		}
	}

	public void ColorElement(int categoryIndex, int elementIndex, int palletteColorIndex)
	{
		Element element = catArray[categoryIndex].elements[elementIndex];
		// Child i of Object1 and child i of Object2 get the same colour.
		for (int i = 0; i < element.Object1.transform.childCount; i++)
		{
			element.Object1.transform.GetChild(i).GetComponent<SpriteRenderer>().color = palette[elementIndex].list[palletteColorIndex];
			element.Object2.transform.GetChild(i).GetComponent<SpriteRenderer>().color = palette[elementIndex].list[palletteColorIndex];
		}
		element.currentColorIndex = palletteColorIndex;
		PlayerPrefs.SetInt("colorActiveBathC2E"+elementIndex.ToString(), palletteColorIndex);
	}

	public int getCurrentColorIndex(int categoryIndex, int elementIndex)
	{
		return catArray[categoryIndex].elements[elementIndex].currentColorIndex;
	}

	public int getColorPaletteLengthForCurrentElement(int elementIndex)
	{
		return palette[elementIndex].list.Length;
	}

	/// <summary>
	/// Gives the length of the palette for the element ViewNextElement would show. For example,
	/// with current element 3 of 4 the index wraps to 0, so this gives palette[0].list.Length.
	/// </summary>
	public int getColorPaletteLengthForNextElement(int categoryIndex)
	{
		return palette[getNextElementIndex(categoryIndex)].list.Length;
	}

	public int getColorPaletteLengthForPreviousElement(int categoryIndex)
	{
		return palette[getPreviousElementIndex(categoryIndex)].list.Length;
	}

	public Color[] getColorsForElement(int categoryIndex, int elementIndex)
	{
		if (categoryIndex != colorCategoryIndex)
		{
			return null;
		}
		// A copy is returned, so a caller that changes the array leaves the palette as it was.
		return (Color[])palette[elementIndex].list.Clone();
	}
}
