/*
 * Shows one of five state children of an item button and fills the texts on its locked and buy
 * states. Activate turns on exactly the child whose index equals the enum value's position and
 * turns the other four off, so the button's first five children must be ordered Selected,
 * LockedUntilLevel, Select, Premium, Buy. The two text setters write into children of the locked
 * state (child 1) and the buy state (child 4), whether or not those states are currently visible.
 */
using UnityEngine;

public class SelectButtonInterface : MonoBehaviour {

    /// <summary>
    /// Declaration order matters: each value's position is the index of the child that Activate
    /// shows.
    /// </summary>
    public enum SelectButtonType
    {
        Selected,
        LockedUntilLevel,
        Select,
        Premium,
        Buy
    }

    /// <summary>
    /// A value outside the five named ones matches no branch and leaves every child as it was.
    /// </summary>
    public void Activate(SelectButtonType type)
    {
        if (type == SelectButtonType.Selected)
        {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(2).gameObject.SetActive(false);
            transform.GetChild(3).gameObject.SetActive(false);
            transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (type == SelectButtonType.LockedUntilLevel)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);
            transform.GetChild(2).gameObject.SetActive(false);
            transform.GetChild(3).gameObject.SetActive(false);
            transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (type == SelectButtonType.Select)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(2).gameObject.SetActive(true);
            transform.GetChild(3).gameObject.SetActive(false);
            transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (type == SelectButtonType.Premium)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(2).gameObject.SetActive(false);
            transform.GetChild(3).gameObject.SetActive(true);
            transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (type == SelectButtonType.Buy)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(2).gameObject.SetActive(false);
            transform.GetChild(3).gameObject.SetActive(false);
            transform.GetChild(4).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Writes the same string to two text meshes under the locked state. For level 12 both read
    /// localized text 137, a space, then 12.
    /// </summary>
    public void SetUnlockAtLevelText(int lvl)
    {
        transform.GetChild(1).GetChild(2).GetComponent<TextMesh>().text = Localization.GetText2(137) + " " + lvl.ToString();
        transform.GetChild(1).GetChild(3).GetComponent<TextMesh>().text = Localization.GetText2(137) + " " + lvl.ToString();
    }

    /// <summary>
    /// The price is written as plain digits, so 250 becomes "250", into the fifth and sixth
    /// children of the buy state.
    /// </summary>
    public void SetBuyPriceText(int price)
    {
        transform.GetChild(4).GetChild(4).GetComponent<TextMesh>().text = price.ToString();
        transform.GetChild(4).GetChild(5).GetComponent<TextMesh>().text = price.ToString();
    }

}
