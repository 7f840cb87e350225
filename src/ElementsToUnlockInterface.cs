/*
 * Shows exactly one icon and a name: all icons are hidden, the one at iconIndex is shown, and an
 * optional FixTextLevelUpItems on the text's parent readjusts the new text.
 */
using UnityEngine;

public class ElementsToUnlockInterface : MonoBehaviour
{
	public GameObject[] icons;   
    public TextMesh textt;
    
    public void SetElement(int iconIndex, string elementName)
    {
		for(int k=0; k<icons.Length; k++)
		{
			icons[k].SetActive(false);
		}
		icons[iconIndex].SetActive(true);
		textt.text = elementName;

		if(textt.transform.parent.GetComponent<FixTextLevelUpItems>() != null)
		{
			textt.transform.parent.GetComponent<FixTextLevelUpItems>().AdjustTextFunct();
		}
    }

    void Update()
    {
      
    }
}
