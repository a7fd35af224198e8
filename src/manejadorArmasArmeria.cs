/*
 * Each frame reads the static ArmeriaONGUI.armaNumero and activates one of six display objects,
 * from pistol to binoculars, while deactivating the other five. Values 1 to 6 each map to one
 * object. Any other value changes nothing, so whatever was last shown stays active. Unlike
 * manejadorArmas, Start activates nothing, so the objects keep their scene state until a matching
 * value appears.
 */
using UnityEngine;

[System.Serializable]
public class manejadorArmasArmeria : MonoBehaviour
{

public GameObject pistola;
public GameObject ametralladora;
public GameObject rifle;
public GameObject bazoka;
public GameObject granada1;
public GameObject binoculares;
	public virtual void Start ()
	{
	
	}
	/// <summary>
	/// The checks run every frame even when the number has not changed, so the objects are re-set
	/// continuously rather than only on a switch.
	/// </summary>
	public virtual void Update ()
	{
		if (ArmeriaONGUI.armaNumero == 1)
		{
		pistola.SetActiveRecursively(true);
		ametralladora.SetActiveRecursively(false);
		rifle.SetActiveRecursively(false);
			bazoka.SetActiveRecursively(false);
			granada1.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
		}
		
	if (ArmeriaONGUI.armaNumero == 2)
		{
		pistola.SetActiveRecursively(false);
		ametralladora.SetActiveRecursively(true);
		rifle.SetActiveRecursively(false);
		bazoka.SetActiveRecursively(false);
		granada1.SetActiveRecursively(false);
		binoculares.SetActiveRecursively(false);
		}
		
	if (ArmeriaONGUI.armaNumero == 3)
		{
		pistola.SetActiveRecursively(false);
		ametralladora.SetActiveRecursively(false);
		rifle.SetActiveRecursively(true);
		bazoka.SetActiveRecursively(false);
		granada1.SetActiveRecursively(false);
		binoculares.SetActiveRecursively(false);
		}
		
		
		if (ArmeriaONGUI.armaNumero == 4)
		{
		pistola.SetActiveRecursively(false);
		ametralladora.SetActiveRecursively(false);
		rifle.SetActiveRecursively(false);
		bazoka.SetActiveRecursively(true);
			granada1.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
		}
	if (ArmeriaONGUI.armaNumero == 5)
		{
		pistola.SetActiveRecursively(false);
		ametralladora.SetActiveRecursively(false);
		rifle.SetActiveRecursively(false);
		bazoka.SetActiveRecursively(false);
		granada1.SetActiveRecursively(true);
			binoculares.SetActiveRecursively(false);
		}

		// Value 6 selects binoculares, which has no counterpart in manejadorArmas.
		if (ArmeriaONGUI.armaNumero == 6)
		{
		pistola.SetActiveRecursively(false);
		ametralladora.SetActiveRecursively(false);
		rifle.SetActiveRecursively(false);
		bazoka.SetActiveRecursively(false);
		granada1.SetActiveRecursively(false);
		binoculares.SetActiveRecursively(true);
		}
	
	}
	public virtual void Main (){}
}
