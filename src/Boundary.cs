/*
 * Holds two 2D corners, min and max, both zero by default.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class Boundary	
{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
