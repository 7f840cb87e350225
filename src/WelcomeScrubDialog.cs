/*
 * Shows the first welcome dialog for the scrub step. Closing it by Escape, the x button or the OK
 * button activates Dialog2, enables the animators a1 and a2, and deactivates this object. As in
 * the other dialogs, a tap needs the mouse press and release on the same collider.
 */
using UnityEngine;

public class WelcomeScrubDialog : MonoBehaviour {
	
	public GameObject Dialog2;
    /// <summary>
    /// These animators start only once this dialog closes, through XButtonClicked.
    /// </summary>
    public Animator a1, a2;
	public Transform xButton;
	public Transform okButton;
	
	
	private Transform tempTransform;
	
	void Start () {
	
	}

    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Comunication.Chartboost == true)
            {
                GameObject.Find("Comunication").SendMessage("SkloniChartboost");
            }
            else
            {
                SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                XButtonClicked();
            }
        }
    

		// Click and drop
		if (Input.GetMouseButtonDown(0)) 
		{
			// Reset
			tempTransform = null;
			
			// Ray
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Only xButton and okButton are tracked, and hits on any other collider leave
			// tempTransform null.
			if (Physics.Raycast(ray,out hit))
			{
				// xButton click
				if (hit.transform == xButton)
				{
					tempTransform = xButton;
				}	
				
				// okButton click
				if (hit.transform == okButton)
				{
					tempTransform = okButton;
				}	
			}
		}
		else if (Input.GetMouseButtonUp(0)) 
		{
			// Ray
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray,out hit))
			{
				// temp
				if (hit.transform == tempTransform)
				{
					// xButton
					if (hit.transform == xButton)
					{
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
					}	
					
					// okButton
					if (hit.transform == okButton)
					{
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
						XButtonClicked();
						
					}	
				}
			}

		}

	
	
	}
	
	/// <summary>
	/// Dialog2 and both animators are switched on before this object goes inactive. After that, its
	/// Update no longer runs.
	/// </summary>
	void XButtonClicked()
	{
        Dialog2.SetActive(true);
        a1.enabled = true;
        a2.enabled = true;
        this.gameObject.SetActive(false);
	}
}
