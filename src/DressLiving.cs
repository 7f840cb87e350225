/*
 * Keeps the living-room customization state: categories of rugs, floors, walls and consoles, each
 * with elements that carry unlock, purchase, seen and selection flags. ViewElement previews an
 * element by swapping a shared material's texture or toggling its two scene objects, and
 * SetElement also makes it the applied choice. The whole class shares one currentCategoryIndex
 * plus per-element "current" (previewed) and "active" (applied) flags, and the many
 * IsCurrent/getCurrent queries read them. PlayerPrefs and PlayerPrefsX persist seen, bought,
 * applied and color state. OnEnable restores that state and SetOnEnd or SetActiveDataForCategory
 * write it back.
 */
using System.Collections.Generic;
using UnityEngine;

public class DressLiving : MonoBehaviour 
{
	/// <summary>
	/// A group of interchangeable elements; categoryType decides whether viewing an element swaps a
	/// texture (Floor, Wall) or toggles objects (every other type).
	/// </summary>
	[System.Serializable]
	public class Category
	{
		public string categoryName;
		public Type categoryType;
		public enum Type{Rug, Floor, Wall, GameConsole, DentistConsole};
		public Element[] elements;
		public bool colorableSimple;
		public int paletteIndex;
	}

	/// <summary>
	/// One selectable item. "current" marks the element being previewed and "active" the applied
	/// one; ViewElement and SetActiveProp each keep at most one of these set per category.
	/// </summary>
	[System.Serializable] 
	public class Element
	{
		public string elementName;	
		public bool unlocked;
		public bool bought;
		public bool seen;
		public bool boolNew;
		public bool active;
		public bool current;
		public bool premium;
		public int unlockAtLvl;
		public int price;

		public bool materialChange;
		public Material mat;

		public MaterialProps materialElements;
		public bool simpleObjects;

		public GameObject Object1;
		public GameObject Object2;

		public bool colorable;
		public int currentColorIndex;

		public int localizationIndex;
		public float localizationSize = 1f;
	}

	/// <summary>
	/// xTiling and yTiling become the material's mainTextureScale when a floor or wall element is
	/// viewed.
	/// </summary>
	[System.Serializable]
	public class MaterialProps
	{
		public int xTiling;
		public int yTiling;
		public string pathToResource;
	}

	/// <summary>
	/// A list of colors; ColorElement and getColorsForElement pick a palette by element index, not
	/// by category.
	/// </summary>
	[System.Serializable]
	public class ColoringPalette
	{
		public string name;
		public Color[] list;
	}

	/// <summary>
	/// Persistence and GetActiveData address categories by position 0 to 4, with position 2 treated
	/// as the rug category, so the array needs at least five entries in that order.
	/// </summary>
	[SpaceAttribute(10)]
	public Category[] catArray;

	public ColoringPalette[] palette;

	/// <summary>
	/// Floor and wall textures are loaded from Resources by appending the element index to these
	/// folders, for example "Rooms/Floors/3" for element 3.
	/// </summary>
	string pathToResourcesFloor = "Rooms/Floors/";
	string pathToResourcesWall = "Rooms/Wallpapers/";

	public GameObject MainDressUpBadge;
	public TextMesh newElementsCountBadge;

	/// <summary>
	/// Sums the per-category unseen counts; the badge is hidden at zero but its text is still set,
	/// so it reads "0" when shown again.
	/// </summary>
	public void SetNewElementsBadgeMainInterface()
	{
		List<int> indecesAndNumberOfNewElements = GetCategoryIndecesAndElementsNumberForUnseenElements();
		int newElementsSum = 0;

		for (int i = 0; i < indecesAndNumberOfNewElements.Count; i++)
		{
			newElementsSum += indecesAndNumberOfNewElements[i];
		}

		if (newElementsSum == 0)
		{
			MainDressUpBadge.SetActive(false);
		}
		else
		{
			MainDressUpBadge.SetActive(true);
		}
		newElementsCountBadge.text = newElementsSum.ToString();
	}

	/// <summary>
	/// Returns one count per category, in catArray order. An element counts only if unseen,
	/// reachable at the current level and with unlockAtLvl above 1, so starter items never count:
	/// at level 5, an unseen element unlocking at 3 counts, one unlocking at 1 does not.
	/// </summary>
	public List<int> GetCategoryIndecesAndElementsNumberForUnseenElements()
	{
		List<int> newElements = new List<int>();

		for (int i = 0; i < catArray.Length; i++)
		{
			newElements.Add(0);
		}

		for (int i = 0; i < catArray.Length; i++)
		{
			int numberOfNewElements = 0;
			for (int j = 0; j < catArray[i].elements.Length; j++)
			{
				// Same test as getUnseenElements and ViewNextUnseenElement; keep the three in step
				// or badges and navigation will disagree.
				if(!catArray[i].elements[j].seen && ConstSet.level >= catArray[i].elements[j].unlockAtLvl && catArray[i].elements[j].unlockAtLvl > 1)
				{
					numberOfNewElements++;
				}
			}
			newElements[i] = numberOfNewElements;
		}
		return newElements;
	}

	/// <summary>
	/// Collects indices whose boolNew flag is set; unlike the unseen lists, level is not checked
	/// here.
	/// </summary>
	public List<int> getNewElements(int categoryIndex)
	{
		List<int> newElements = new List<int>();
		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if(catArray[categoryIndex].elements[i].boolNew)
			{
				newElements.Add(i);
			}
		}
		return newElements;
	}

	public List<int> getUnseenElements(int categoryIndex)
	{
		List<int> newElements = new List<int>();
		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if(!catArray[categoryIndex].elements[i].seen && ConstSet.level >= catArray[categoryIndex].elements[i].unlockAtLvl && catArray[categoryIndex].elements[i].unlockAtLvl > 1)
			{
				newElements.Add(i);
			}
		}
		return newElements;
	}

	public int getElementPrice(int categoryIndex, int elementIndex)
	{
		return catArray[categoryIndex].elements[elementIndex].price;
	}

	public void UnlockElement(int categoryIndex, int elementIndex)
	{
		catArray[categoryIndex].elements[elementIndex].unlocked = true;
	}

	/// <summary>
	/// Previews the element, then marks it as the single applied choice in its category.
	/// </summary>
	public void SetElement(int categoryIndex, int elementIndex)
	{
		ViewElement(categoryIndex, elementIndex);
		SetActiveProp(categoryIndex, elementIndex);
	}

	public void SetActiveProp(int categoryIndex, int elementIndex)
	{
		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			catArray[categoryIndex].elements[i].active = false;
		}
		catArray[categoryIndex].elements[elementIndex].active = true;
	}

	/// <summary>
	/// Re-views every applied element, which restores the scene and moves each category's "current"
	/// flag back to its active element after browsing.
	/// </summary>
	public void ResetElements()
	{
		for(int i = 0; i < catArray.Length; i++)
		{
			for(int j = 0; j < catArray[i].elements.Length; j++)
			{
				if(catArray[i].elements[j].active)
				{
					ViewElement(i, j);
				}
			}
		}
	}

	/// <summary>
	/// Like ResetElements, but leaves the preview in one category untouched.
	/// </summary>
	public void ResetOtherElements(int exceptThisCat)
	{
		for(int i = 0; i < catArray.Length; i++)
		{
			if(i != exceptThisCat)
			{
				for(int j = 0; j < catArray[i].elements.Length; j++)
				{
					if(catArray[i].elements[j].active)
					{
						ViewElement(i, j);
					}
				}
			}
		}
	}

	/// <summary>
	/// The loop both applies the chosen element and clears every "current" flag; the chosen flag is
	/// set again after the loop, so the index must be within the elements array.
	/// </summary>
	public void ViewElement(int categoryIndex, int elementIndex)
	{
		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if(i == elementIndex)
			{
				if(catArray[categoryIndex].categoryType == Category.Type.Floor || catArray[categoryIndex].categoryType == Category.Type.Wall)
				{
					if(catArray[categoryIndex].categoryType == Category.Type.Floor)
					{
						// The texture goes onto the element's own material reference; elements
						// that share a material overwrite each other's texture.
						catArray[categoryIndex].elements[elementIndex].mat.mainTexture = Resources.Load(pathToResourcesFloor + elementIndex.ToString()) as Texture2D;
					}

					if(catArray[categoryIndex].categoryType == Category.Type.Wall)
					{
						catArray[categoryIndex].elements[elementIndex].mat.mainTexture = Resources.Load(pathToResourcesWall + elementIndex.ToString()) as Texture2D;
					}

					catArray[categoryIndex].elements[elementIndex].mat.mainTextureScale = new Vector2(catArray[categoryIndex].elements[elementIndex].materialElements.xTiling,catArray[categoryIndex].elements[elementIndex].materialElements.yTiling);
				}
				else
				{
					// All elements' objects are switched off first, so only the chosen one stays
					// visible.
					for(int j = 0; j < catArray[categoryIndex].elements.Length; j++)
					{
						catArray[categoryIndex].elements[j].Object1.SetActive(false);
						catArray[categoryIndex].elements[j].Object2.SetActive(false);
					}
	
					catArray[categoryIndex].elements[elementIndex].Object1.SetActive(true);
					catArray[categoryIndex].elements[elementIndex].Object2.SetActive(true);
				}

				// Rugs are recolored with their stored color index each time they are viewed.
				if(catArray[categoryIndex].categoryType == Category.Type.Rug)
				{
					currentCategoryIndex = categoryIndex; 
					ColorElement(categoryIndex, elementIndex, getCurrentColorIndex(categoryIndex, elementIndex));
				}else
				{
					currentCategoryIndex = categoryIndex; 
				}

				if(!catArray[categoryIndex].elements[i].seen)
				{
					// Viewing a locked element does not mark it seen, so it still counts as new
					// once its level is reached.
					if(ConstSet.level >= catArray[categoryIndex].elements[i].unlockAtLvl)
					{
						catArray[categoryIndex].elements[i].seen = true;
					}
				}
			}
			catArray[categoryIndex].elements[i].current = false;
		}
		catArray[categoryIndex].elements[elementIndex].current = true;
		// Lets Unity release textures no longer referenced after the swap.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Colors each child SpriteRenderer of both objects by position, so Object2 needs at least as
	/// many children as Object1. The color index is stored inside the loop, so an Object1 with no
	/// children records nothing.
	/// </summary>
	public void ColorElement(int categoryIndex, int elementIndex, int palletteColorIndex)
	{
		for(int i = 0; i < catArray[categoryIndex].elements[elementIndex].Object1.transform.childCount; i++)
		{
			catArray[categoryIndex].elements[elementIndex].Object1.transform.GetChild(i).GetComponent<SpriteRenderer>().color = palette[elementIndex].list[palletteColorIndex];
			catArray[categoryIndex].elements[elementIndex].Object2.transform.GetChild(i).GetComponent<SpriteRenderer>().color = palette[elementIndex].list[palletteColorIndex];
			setCurrentColorIndex(categoryIndex, elementIndex, palletteColorIndex);
		}
	}

	/// <summary>
	/// Category of the last viewed element; every getCurrent/IsCurrent query reads it together with
	/// that category's "current" flag.
	/// </summary>
	int currentCategoryIndex; 
	public int getCurrentCategoryIndex()
	{
		return currentCategoryIndex;
	}

	public int getCurrentColorIndex(int categoryIndex, int elementIndex)
	{
		return catArray[categoryIndex].elements[elementIndex].currentColorIndex;
	}

	/// <summary>
	/// The PlayerPrefs key carries only the element index, so it matches the keys that
	/// SetActiveData and GetActiveData write for category 2.
	/// </summary>
	public void setCurrentColorIndex(int categoryIndex, int elementIndex, int colorIndex)
	{
		catArray[categoryIndex].elements[elementIndex].currentColorIndex = colorIndex;
		PlayerPrefs.SetInt("colorActiveLivingC2E"+elementIndex.ToString(), colorIndex);
	}

	public int getColorPaletteLengthForCurrentElement(int elementIndex)
	{
		return palette[elementIndex].list.Length;
	}

	public int getColorPaletteLengthForNextElement(int categoryIndex)
	{
		return palette[getNextElementIndex(categoryIndex)].list.Length;
	}

	public int getColorPaletteLengthForPreviousElement(int categoryIndex)
	{
		return palette[getPreviousElementIndex(categoryIndex)].list.Length;
	}

	/// <summary>
	/// getCurrentElementIndex returns 1000 when nothing is current, so 1001 exceeds the bound and
	/// wraps to 0; the last element also wraps to 0.
	/// </summary>
	public int getNextElementIndex(int categoryIndex)
	{
		int index = getCurrentElementIndex(categoryIndex) + 1;
		if (index > catArray[categoryIndex].elements.Length - 1)
		{
			index = 0;
		}
		if (index < 0)
		{
			index = catArray[categoryIndex].elements.Length - 1;
		}
		return index;
	}

	/// <summary>
	/// From element 0 the index wraps to the last element; from the 1000 sentinel, 999 exceeds the
	/// bound and becomes 0.
	/// </summary>
	public int getPreviousElementIndex(int categoryIndex)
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

	/// <summary>
	/// Returns a copy of the palette chosen by element index for rugs, and null for every other
	/// category type.
	/// </summary>
	public Color[] getColorsForElement(int categoryIndex, int elementIndex)
	{
		if(catArray[categoryIndex].categoryType == Category.Type.Rug)
		{
			Color[] colors = new Color[getColorPaletteLengthForCurrentElement(elementIndex)];
			for(int i = 0; i < getColorPaletteLengthForCurrentElement(elementIndex); i++)
			{
				colors[i] = palette[elementIndex].list[i];
			}
			return colors;
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// Views the first element with boolNew set and clears that flag, so repeated calls walk
	/// through the new elements in order.
	/// </summary>
	public void ViewNextNewElement(int categoryIndex)
	{
		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if(catArray[categoryIndex].elements[i].boolNew)
			{
				catArray[categoryIndex].elements[i].boolNew = false;
				ViewElement(categoryIndex, i);
				break;
			}
		}
	}

	/// <summary>
	/// Views the first unseen, reachable element; ViewElement marks it seen, so the next call moves
	/// on.
	/// </summary>
	public void ViewNextUnseenElement(int categoryIndex)
	{
		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if(!catArray[categoryIndex].elements[i].seen && ConstSet.level >= catArray[categoryIndex].elements[i].unlockAtLvl && catArray[categoryIndex].elements[i].unlockAtLvl > 1)
			{
				ViewElement(categoryIndex, i);
				break;
			}
		}
	}

	/// <summary>
	/// Same wrapping as getNextElementIndex, followed by a preview.
	/// </summary>
	public void ViewNextElement(int categoryIndex)
	{
		int newItem = getCurrentElementIndex(categoryIndex) + 1;
		if (newItem > catArray[categoryIndex].elements.Length - 1)
		{
			newItem = 0;
		}
		if (newItem < 0)
		{
			newItem = catArray[categoryIndex].elements.Length - 1;
		}
		ViewElement(categoryIndex, newItem);
	}

	public void ViewPrevElement(int categoryIndex)
	{
		int newItem = getCurrentElementIndex(categoryIndex) - 1;
		if (newItem < 0)
		{
			newItem = catArray[categoryIndex].elements.Length - 1;
		}
		if (newItem > catArray[categoryIndex].elements.Length - 1)
		{
			newItem = 0;
		}
		ViewElement(categoryIndex, newItem);
	}

	/// <summary>
	/// Returns 1000 when no element is current.
	/// </summary>
	public int getCurrentElementIndex(int categoryIndex)
	{
		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if(catArray[categoryIndex].elements[i].current)
			{
				return i;
			}
		}
		return 1000;
	}

	public int getActiveElementIndex(int categoryIndex)
	{
		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			if(catArray[categoryIndex].elements[i].active)
			{
				return i;
			}
		}
		return 1000;
	}

	public string GetElementName(int categoryIndex, int elementIndex)
	{
		return catArray[categoryIndex].elements[elementIndex].elementName;
	}

	public string GetCurrentElementName()
	{
		return catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].elementName;
	}

	/// <summary>
	/// Tells whether the previewed element is also the applied one.
	/// </summary>
	public bool IsCurrentElementSelected()
	{
		if(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].active)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True only when the level is not reached and the element is neither premium nor priced.
	/// </summary>
	public bool IsCurrentElementLocked()
	{
		if(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl <= ConstSet.level)
		{
			return false;
		}
		if(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].premium)
		{
			return false;
		}
		if(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].price > 0)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Usable when the level is reached, premium is covered by ConstSet.fullGame, and any price has
	/// been paid.
	/// </summary>
	public bool IsCurrentElementSelect()
	{
		if(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl <= ConstSet.level)
		{
			if(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].premium && !ConstSet.fullGame)
			{
				return false;
			}else
			{
				if(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].price > 0 && !catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought)
				{
					return false;
				}else
				{
					return true;
				}
			}
		}else
		{
			return false;
		}
	}

	public bool IsCurrentElementPremium()
	{
		if(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].premium)
		{
			return true;
		}
		return false;
	}

	public bool IsCurrentElementBuyable()
	{
		if(catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].price > 0 && !catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought)
		{
			return true;
		}
		return false;
	}

	public void SetCurrentElementBought()
	{
		catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].bought = true;
	}

	public int getCurrentElementPrice()
	{
		return catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].price;
	}

	public int getCurrentElementUnlockLvl()
	{
		return catArray[getCurrentCategoryIndex()].elements[getCurrentElementIndex(getCurrentCategoryIndex())].unlockAtLvl;
	}

	/// <summary>
	/// Writes the applied index of each of the five categories plus each rug's color index, then
	/// flushes PlayerPrefs.
	/// </summary>
	void SetActiveData()
	{
		PlayerPrefs.SetInt("livingActive0", getActiveElementIndex(0));
		PlayerPrefs.SetInt("livingActive1", getActiveElementIndex(1));
		PlayerPrefs.SetInt("livingActive2", getActiveElementIndex(2));
		PlayerPrefs.SetInt("livingActive3", getActiveElementIndex(3));
		PlayerPrefs.SetInt("livingActive4", getActiveElementIndex(4));


		int categoryIndex = 2;

		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			PlayerPrefs.SetInt("colorActiveLivingC2E"+i.ToString(), getCurrentColorIndex(categoryIndex, i));
		}

		PlayerPrefs.Save();
	}

	public void GetNotSeenObj()
	{
		for(int i = 0; i < catArray.Length; i++)
		{
			// Read with a default of false and the category's element count, so the loop can index
			// it by element.
			bool[] seenElements = PlayerPrefsX.GetBoolArray("LivingSeen"+i.ToString(), false, catArray[i].elements.Length);
			for(int j = 0; j < catArray[i].elements.Length; j++)
			{
				catArray[i].elements[j].seen = seenElements[j];
			}
		}
	}

	public void SetNotSeenObj()
	{
		for(int i = 0; i < catArray.Length; i++)
		{
			bool[] seenElements = new bool[catArray[i].elements.Length];
			for(int j = 0; j < catArray[i].elements.Length; j++)
			{
				seenElements[j] = catArray[i].elements[j].seen;
			}
			PlayerPrefsX.SetBoolArray("LivingSeen"+i.ToString(), seenElements);
		}
	}

	void SetBoughtElements()
	{
		for(int i = 0; i < catArray.Length; i++)
		{
			bool[] boughtElements = new bool[catArray[i].elements.Length];
			for(int j = 0; j < catArray[i].elements.Length; j++)
			{
				boughtElements[j] = catArray[i].elements[j].bought;
			}
			PlayerPrefsX.SetBoolArray("boughtLiving"+i.ToString(), boughtElements);
		}
	}

	void GetBoughtElements()
	{
		for(int i = 0; i < catArray.Length; i++)
		{
			bool[] boughtElements = PlayerPrefsX.GetBoolArray("boughtLiving"+i.ToString(), false, catArray[i].elements.Length);
			for(int j = 0; j < catArray[i].elements.Length; j++)
			{
				catArray[i].elements[j].bought = boughtElements[j];
			}
		}
	}

	/// <summary>
	/// Seen flags load before GetActiveData; loading them later would overwrite the seen marks that
	/// viewing the restored elements sets.
	/// </summary>
	void OnEnable()
	{
		GetNotSeenObj();
		GetBoughtElements();
		GetActiveData();
	}

	/// <summary>
	/// Stores seen and bought flags only; applied selections are written by
	/// SetActiveDataForCategory.
	/// </summary>
	public void SetOnEnd()
	{
		SetNotSeenObj();
		SetBoughtElements();

		PlayerPrefs.Save();
	}

	/// <summary>
	/// Saves the previewed element of one category as its applied choice and applies it; for the
	/// rug category the element's color index is saved too.
	/// </summary>
	public void SetActiveDataForCategory(int categoryIndex)
	{
		int rugIndex = 2;

		if(categoryIndex == 0)
		{
			PlayerPrefs.SetInt("livingActive0", getCurrentElementIndex(0));
			SetElement(categoryIndex, getCurrentElementIndex(0));
		}
		else if(categoryIndex == 1)
		{
			PlayerPrefs.SetInt("livingActive1", getCurrentElementIndex(1));
			SetElement(categoryIndex, getCurrentElementIndex(1));
		}
		else if(categoryIndex == 2)
		{
			PlayerPrefs.SetInt("livingActive2", getCurrentElementIndex(2));
			SetElement(categoryIndex, getCurrentElementIndex(2));
			PlayerPrefs.SetInt("colorActiveLivingC2E"+getCurrentElementIndex(2).ToString(), getCurrentColorIndex(rugIndex, getCurrentElementIndex(2)));
		}
		else if(categoryIndex == 3)
		{
			PlayerPrefs.SetInt("livingActive3", getCurrentElementIndex(3));
			SetElement(categoryIndex, getCurrentElementIndex(3));
		}
		else if(categoryIndex == 4)
		{
			PlayerPrefs.SetInt("livingActive4", getCurrentElementIndex(4));
			SetElement(categoryIndex, getCurrentElementIndex(4));
		}
	}

	/// <summary>
	/// Restores rug colors first, then applies each category's stored element, falling back to the
	/// element already marked active when no value is stored.
	/// </summary>
	public void GetActiveData()
	{
		int categoryIndex = 2;

		for(int i = 0; i < catArray[categoryIndex].elements.Length; i++)
		{
			setCurrentColorIndex(categoryIndex, i, PlayerPrefs.GetInt("colorActiveLivingC2E"+i.ToString(), 0));
			ColorElement(categoryIndex, i, getCurrentColorIndex(categoryIndex, i));
		}

		SetElement(0, PlayerPrefs.GetInt("livingActive0", getActiveElementIndex(0)));
		SetElement(1, PlayerPrefs.GetInt("livingActive1", getActiveElementIndex(1)));
		SetElement(2, PlayerPrefs.GetInt("livingActive2", getActiveElementIndex(2)));
		SetElement(3, PlayerPrefs.GetInt("livingActive3", getActiveElementIndex(3)));
		SetElement(4, PlayerPrefs.GetInt("livingActive4", getActiveElementIndex(4)));
	}

	/// <summary>
	/// Lets the first OnApplicationPause call through without reloading.
	/// </summary>
	bool start = true;

	void OnApplicationPause(bool paused)
	{
		// Only a resume after the first callback reloads the saved selection; the first call of
		// either kind just clears the flag.
		if(!paused && !start)
		{
			GetActiveData();
		}else 
			if(start)
		{
			start = !start;
		}
	}

	/// <summary>
	/// items and size are indexed by each element's localizationIndex, so both arrays must reach
	/// the largest index used.
	/// </summary>
	public void ChangeLanguage(string[] items, float[] size)
	{
		for(int i = 0; i < catArray.Length; i++)
		{
			for(int j = 0; j < catArray[i].elements.Length; j++)
			{
				catArray[i].elements[j].elementName = items[catArray[i].elements[j].localizationIndex];
				catArray[i].elements[j].localizationSize = size[catArray[i].elements[j].localizationIndex];
			}
		}
	}
}
