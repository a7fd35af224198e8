using UnityEngine;

/// <summary>
/// Resizes and moves this trigger every frame from the saved zonaElegida choice, with one table for
/// the near volume (soyJugadorCerca) and one for the far volume (soyJugadorLejos). Only the local z
/// depth and z offset change between zones; width 42 and height 14 stay fixed.
/// </summary>
[System.Serializable]
public class escaladorDeColisionadores : MonoBehaviour
{
	public bool soyJugadorCerca;
	public bool soyJugadorLejos;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// A value outside 1 to 3, including the 0 returned when nothing is saved, matches no
		// branch and leaves the transform as it was.
		if (soyJugadorCerca)
		{
			if (PlayerPrefs.GetInt("zonaElegida") == 1)
			{
				transform.localScale = new Vector3(42, 14, 18);
				transform.localPosition = new Vector3(0, 0, 30);
			}
			if (PlayerPrefs.GetInt("zonaElegida") == 2)
			{
				transform.localScale = new Vector3(42, 14, 18);
				transform.localPosition = new Vector3(0, 0, 45);
			}
			if (PlayerPrefs.GetInt("zonaElegida") == 3)
			{
				transform.localScale = new Vector3(42, 14, 80);
				transform.localPosition = new Vector3(0, 0, 40);
			}
		}
		if (soyJugadorLejos)
		{
			if (PlayerPrefs.GetInt("zonaElegida") == 1)
			{
				transform.localScale = new Vector3(42, 14, 56);
				transform.localPosition = new Vector3(0, 0, 31);
			}
			if (PlayerPrefs.GetInt("zonaElegida") == 2)
			{
				transform.localScale = new Vector3(42, 14, 56);
				transform.localPosition = new Vector3(0, 0, 45);
			}
			// For the same zone the far volume is always deeper than the near one; for example,
			// zone 3 uses depth 100 at offset 65 against the near volume's 80 at 40.
			if (PlayerPrefs.GetInt("zonaElegida") == 3)
			{
				transform.localScale = new Vector3(42, 14, 100);
				transform.localPosition = new Vector3(0, 0, 65);
			}
		}
	}

	public virtual void Main()
	{
	}
}
