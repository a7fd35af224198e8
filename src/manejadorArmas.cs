/*
 * Each frame reads the static BOTONERACAMARA.armaNumero and activates one of four weapon objects,
 * hiding the rest. Other values leave the current state alone. The pistol is turned on in Start,
 * so a weapon shows before the first matching value.
 */
using UnityEngine;

[System.Serializable]
public class manejadorArmas : MonoBehaviour
{

public GameObject rifle;
public GameObject ametralladora;
public GameObject pistola;
public GameObject bazoka;

	public virtual void Start ()
	{
	pistola.SetActiveRecursively(true);//prendo la pistola al principio
	
	}
	public virtual void Update ()
	{
		// Every branch sets all four objects, so switching from any weapon leaves only the chosen
		// one active.
		if (BOTONERACAMARA.armaNumero == 1)
		{
		pistola.SetActiveRecursively(true);
		ametralladora.SetActiveRecursively(false);
		rifle.SetActiveRecursively(false);
			bazoka.SetActiveRecursively(false);
		}
		
	if (BOTONERACAMARA.armaNumero == 2)
		{
		ametralladora.SetActiveRecursively(true);
		pistola.SetActiveRecursively(false);
		rifle.SetActiveRecursively(false);
			bazoka.SetActiveRecursively(false);
		}
		
	if (BOTONERACAMARA.armaNumero == 3)
		{
		rifle.SetActiveRecursively(true);
		pistola.SetActiveRecursively(false);
		ametralladora.SetActiveRecursively(false);
			bazoka.SetActiveRecursively(false);
		}
		
		
		if (BOTONERACAMARA.armaNumero == 4)
		{
		rifle.SetActiveRecursively(false);
		pistola.SetActiveRecursively(false);
		ametralladora.SetActiveRecursively(false);
			bazoka.SetActiveRecursively(true);
		}
	// Value 5 hides all four weapons, showing none.
	if (BOTONERACAMARA.armaNumero == 5)
		{
		rifle.SetActiveRecursively(false);
		pistola.SetActiveRecursively(false);
		ametralladora.SetActiveRecursively(false);
			bazoka.SetActiveRecursively(false);
		}
	
	
	}
	public virtual void Main (){}
}
