/*
 * Holds added food items as children: all of them are destroyed on enable, and DodataHrana caps
 * their count and spaces them out in depth.
 */
using UnityEngine;

public class AddedFood : MonoBehaviour 
{

	void OnEnable() 
	{
	    if(this.transform.childCount>0){
	        for(int i=this.transform.childCount-1;i>-1;i--) {
	            Destroy(this.transform.GetChild(i).gameObject);
	        }
	    }
            
	}
	
	
	public void DodataHrana() 
	{
        if(transform.childCount>50)
            Destroy(this.transform.GetChild(this.transform.childCount-1).gameObject);
        
        for (int i = 0; i < transform.childCount; i++)
        {
            
            Debug.Log("Dodata Hrana");
            Transform t = transform.GetChild(i);
            // Child i gets local z = i × 0.03, so the fourth child sits at 0.09.
            t.localPosition = new Vector3(t.localPosition.x, t.localPosition.y, i * 0.03f);
        }
    }
}
