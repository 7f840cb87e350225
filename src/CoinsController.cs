/*
 * Keeps the coin balance in ConstSet.coinsCount and in the PlayerPrefs key "coinsCount", and moves
 * every TextMesh in coinsTexts toward that balance one step at a time. Purchases, rewards and
 * reloads change the balance at once. Update then shifts the shown number one step closer, with
 * steps at least 0.01 seconds apart. When the application resumes from a pause, the stored value
 * is read back and the display jumps to it.
 */
using UnityEngine;

public class CoinsController : MonoBehaviour
{
	public Camera HudCamera;

	/// <summary>
	/// Number currently drawn in coinsTexts; it trails ConstSet.coinsCount while the count-up or
	/// count-down runs.
	/// </summary>
	private int currentlyShownCoinsCount;

	public TextMesh[] coinsTexts;

	float changeStep;

	public Transform coinsHolder;


	// Use this for initialization
	void Start ()
	{
		currentlyShownCoinsCount = ConstSet.coinsCount;
		for(int i=0; i < coinsTexts.Length; i++)
		{
			coinsTexts[i].text = currentlyShownCoinsCount.ToString();
		}

		pauza = true;
	}




	/// <summary>
	/// Adds the coins, caps the total, saves it at once and notifies the CoinsHolderButton on
	/// coinsHolder; the text display catches up later in Update.
	/// </summary>
	public void IncreaseCoins(int noCoins)
	{
		Debug.Log ("Increasing coins count");

		ConstSet.coinsCount += noCoins;

		// Caps the total at 99999999, e.g. 99999500 + 1000 becomes 99999999.
		if(ConstSet.coinsCount >99999999)
		{
			ConstSet.coinsCount = 99999999;
		}

		PlayerPrefs.SetInt("coinsCount", ConstSet.coinsCount);
		PlayerPrefs.Save();

		coinsHolder.GetComponent<CoinsHolderButton>().ChangeCoinsNumber();
	}

	public void RefreshCoinsCount()
	{
		// Reads the stored balance, using 500 when the key is absent; the display animates toward
		// it through Update.
		ConstSet.coinsCount = PlayerPrefs.GetInt("coinsCount",500);
	}




	/// <summary>
	/// Subtracts without checking that enough coins exist and clamps at 0, e.g. 300 minus 500
	/// leaves 0.
	/// </summary>
	public void SmanjiBrojKoina(int broj)
	{
		ConstSet.coinsCount -= broj;
		if(ConstSet.coinsCount < 0)
		{
			ConstSet.coinsCount = 0;
		}

		PlayerPrefs.SetInt("coinsCount", ConstSet.coinsCount);
		PlayerPrefs.Save();
	}

	public bool CheckIsEnoughCoins(int broj)
	{
		// Deducts and stores the balance only when it covers the amount, so a false result leaves
		// the balance unchanged.
		if(	broj <= ConstSet.coinsCount	)
		{
			ConstSet.coinsCount -= broj;
			PlayerPrefs.SetInt("coinsCount", ConstSet.coinsCount);
			return true;
		}
		else
		{
			return false;
		}
	}




	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f );
		
		if (Physics.Raycast(ray, out hit, 30)) 
		{
			return hit.transform.name;		
		}
		else
		{
			return string.Empty;
		}
	}




	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonUp(0))
		{
			
			string raycastedObjectName = RaycastFunct2DCamera(Input.mousePosition);
			
			if(raycastedObjectName == "PareDugme")
			{
				IncreaseCoins(1000);
			}

			
		}


		// The step shrinks with the gap. With 0 shown and a balance of 1000, each step adds 400
		// (0, 400, 800). Once the gap is 101 to 500 a step adds 10, from 11 to 100 it adds 5, and
		// from 1 to 10 it adds 1.
		if(currentlyShownCoinsCount < ConstSet.coinsCount && Time.time - changeStep > 0.01f )
		{
			changeStep = Time.time;

			if(ConstSet.coinsCount - currentlyShownCoinsCount >500) 	{currentlyShownCoinsCount += 400;}
			else if(ConstSet.coinsCount - currentlyShownCoinsCount >100)	{currentlyShownCoinsCount += 10;}
			else if(ConstSet.coinsCount - currentlyShownCoinsCount >10) 	{currentlyShownCoinsCount +=5;}
			else {currentlyShownCoinsCount++;}

			for(int i=0; i < coinsTexts.Length; i++)
			{
				coinsTexts[i].text = currentlyShownCoinsCount.ToString();
			}
		}
		else if (currentlyShownCoinsCount > ConstSet.coinsCount && Time.time - changeStep > 0.01f)
		{
			changeStep = Time.time;

			if(currentlyShownCoinsCount - ConstSet.coinsCount >500) 	{currentlyShownCoinsCount -= 50;}
			else if(currentlyShownCoinsCount - ConstSet.coinsCount >100)	{currentlyShownCoinsCount -= 10;}
			else if(currentlyShownCoinsCount - ConstSet.coinsCount >10) 	{currentlyShownCoinsCount -=5;}
			else {currentlyShownCoinsCount--;}

			currentlyShownCoinsCount--;
			for(int i=0; i < coinsTexts.Length; i++)
			{
				coinsTexts[i].text = currentlyShownCoinsCount.ToString();
			}
		}

	}


	bool pauza;
	void OnApplicationPause(bool paused) {
		
		
		// pauza is set only at the end of Start, so a resume before Start has run is ignored; on
		// resume the stored balance replaces the one in memory and the display jumps to it without
		// animating.
		if (pauza == true && paused == false ) 
		{
			ConstSet.coinsCount = PlayerPrefs.GetInt("coinsCount",500);
			currentlyShownCoinsCount = ConstSet.coinsCount;
			for(int i=0; i < coinsTexts.Length; i++)
			{
				coinsTexts[i].text = currentlyShownCoinsCount.ToString();
			}
		}
			
	}
	
}
