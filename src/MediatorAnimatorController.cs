/*
 * Holds inspector references to a character Animator, a listen bubble and several UI and effect
 * transforms, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;


public class MediatorAnimatorController : MonoBehaviour {


	public Animator animCharacter;

	public GameObject listenBubble;

	public Transform ControlFlow;
	public Transform ControlCoins;
	public Transform CoinsShop;

	public Transform KontrolaMikrofona;

	public Transform LivingRoom;
	public Transform EfekatMax;
	public Transform EfekatEnergy;
	public Transform EfekatHungry;
	public Transform EfekatSize;

	public Transform LoaderGoogleGlavna;

}
