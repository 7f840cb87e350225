/*
 * Holds inspector references to the five dress-up components, with no behaviour.
 */
using UnityEngine;

public class DressupLevelTest : MonoBehaviour {

	public DressBathRoom d_bath;
	public DressBedRoom d_bed;
	public DressCharacter d_char;
	public DressKitchen d_kitch;
	public DressLiving d_liv;


}
