/*
 * Integer x/y pair as a value type: assignment copies it and both fields default to zero.
 */
using UnityEngine;

public struct poljeMatrice {

	public int x;
	public int y;
    
}
