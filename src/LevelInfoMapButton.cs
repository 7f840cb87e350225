/*
 * Switches a map level button between passed, current, locked and clicked-locked looks by turning
 * on at most one of children 1, 4 and 6 under its first child, and writes the level label into two
 * TextMesh objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelInfoMapButton : MonoBehaviour
{
    public LevelInfoMapButton()
    {
    }

    public void SetActiveButton()
    {
        transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
        transform.GetChild(0).GetChild(4).gameObject.SetActive(false);
        transform.GetChild(0).GetChild(6).gameObject.SetActive(false);
    }

    public void SetInactiveButton()
    {
        transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        transform.GetChild(0).GetChild(4).gameObject.SetActive(false);
        transform.GetChild(0).GetChild(6).gameObject.SetActive(true);
    }

    public void SetCurrentButton()
    {
        transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        transform.GetChild(0).GetChild(4).gameObject.SetActive(true);
        transform.GetChild(0).GetChild(6).gameObject.SetActive(false);
    }

    /// <summary>
    /// The clicked-locked look turns all three indicator children off.
    /// </summary>
    public void SetClickedInactiveButton()
    {
        transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        transform.GetChild(0).GetChild(4).gameObject.SetActive(false);
        transform.GetChild(0).GetChild(6).gameObject.SetActive(false);
    }

    /// <summary>
    /// Both text meshes under the third child get the same string.
    /// </summary>
    public void SetLevelText(string s)
    {
        transform.GetChild(2).GetChild(0).GetComponent<TextMesh>().text = s;
        transform.GetChild(2).GetChild(1).GetComponent<TextMesh>().text = s;
    }
}
