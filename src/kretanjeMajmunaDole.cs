/*
 * Moves the lower monkey between two boundary triggers at the static speed brzinaMajmunaDole times
 * a local factor, but only while kontrolaMajmuni's flags show active, unpaused play.
 * PodesiBrzinuDole changes the collider width and the speed factor when the monkey shrinks or
 * grows. Stopiraj and NastaviKretnju halt and resume this monkey alone. Once bombaPogodak is set,
 * the bomb sprite fades in.
 */
using UnityEngine;

public class kretanjeMajmunaDole : MonoBehaviour {
	
	/// <summary>
	/// Static, so one value is shared by every instance; kontrolaMajmuni sets and scales it.
	/// </summary>
	public static float brzinaMajmunaDole = 1.0f;
	public GameObject majmun;
	public bool levo;
	public bool DrugaVarijanta;
	
	private bool bombaPogodak;
	private float alpha;
	public BoxCollider2D kolMajmun;
	public SpriteRenderer bomba;
	
	public bool desno = true;
	private int smer = 1;
	private float pozY;
	private bool stani = false;
	private bool smanjen = false;
	private float korigovanjeBrzine = 1.0f;
	
	void Awake () {
		// The y captured here is reapplied every FixedUpdate, which pins the monkey's height and
		// sets z to 0.
		pozY = transform.position.y;
	}
	
	void Start ()
	{
		bombaPogodak = false;
		alpha = 0;
		bomba.color = new Color(bomba.color.r, bomba.color.g, bomba.color.b, 0);
		// When both or neither of levo and desno are set, smer keeps its initial value of 1.
		if(levo && !desno) smer = -1;
		else if(desno && !levo) smer = 1;			
	}	
	
	void FixedUpdate()
	{
		transform.position = new Vector3(transform.position.x, pozY, 0f);		
		if(kontrolaMajmuni.KretanjeMajmuna && !kontrolaMajmuni.krajIgre && !kontrolaMajmuni.pauza && kontrolaMajmuni.gamePlay && !stani && !kontrolaMajmuni.zastaniStartStop)
		{	
			majmun.transform.Translate(Vector3.right * smer * brzinaMajmunaDole * korigovanjeBrzine * Time.deltaTime);		
		}	
		if(kontrolaMajmuni.krajIgre && kontrolaMajmuni.animacijaZaKrajIgre)
		{
			// After the end-of-round delay, the monkey moves at a fixed 6 units per second
			// regardless of brzinaMajmunaDole.
			majmun.transform.Translate(Vector3.right * smer * 6 * Time.deltaTime);		
		}		
		if(bombaPogodak)
		{
			// alpha rises by 1 per second, reaching full opacity after one second.
			alpha += Time.deltaTime;
			if(alpha > 1) alpha = 1;
			bomba.color = new Color(bomba.color.r, bomba.color.g, bomba.color.b, alpha);
		}
	}
	
	void OnTriggerEnter2D(Collider2D collider)
	{		
		// The names are matched with Contains, so any collider whose name includes the boundary
		// name turns the monkey. A shrunk monkey reapplies its speed factor at each turn.
		if(collider.gameObject.name.Contains("KolGranicaLevo"))
		{			
			smer = 1;
			if(smanjen) 
				korigovanjeBrzine = 1.1590909f;
		}		
		else if(collider.gameObject.name.Contains("KolGranicaDesno"))
		{
			smer = -1;
			if(smanjen) 
				korigovanjeBrzine = 1.1590909f;
		}
	}
	
	public void PodesiBrzinuDole(string arg)
	{
		// Instances with DrugaVarijanta set ignore the resize, stop and resume calls.
		if(!DrugaVarijanta)
		{
			if(arg == "smanji")
			{
				// Shrinking narrows the collider width from 1.6 to 0.9 and keeps the height at
				// 0.35.
				kolMajmun.size = new Vector2(0.9f,0.35f);
				korigovanjeBrzine = 1.1590909f;
				smanjen = true;			
			}
			else 
			{
				kolMajmun.size = new Vector2(1.6f,0.35f);
				korigovanjeBrzine = 1f;
				smanjen = false;
			}
		}
	}
	   	
	public void Stopiraj()
	{
		if(!DrugaVarijanta)
		{
			stani = true;
		}
	}	
	public void NastaviKretnju()
	{
		if(!DrugaVarijanta)
		{
			stani = false;
		}		
	}
}
