using UnityEngine;

/// <summary>
/// Marks one body zone of a deer. When an object tagged balaJugador enters this trigger, it spawns
/// the blood prefab at the zone and raises the static vidasYpuntos flag for the zone's kind:
/// excellent, medium or bad.
/// </summary>
[System.Serializable]
public class detecorZonaImpacto : MonoBehaviour
{
	public GameObject sangre;
	public bool soyimpactoExelente;
	public bool soyimpactoMedio;
	public bool soyimpactoMalo;
	public bool lala;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "balaJugador")
		{
			// The three zone flags are checked separately, so a zone with more than one flag set
			// spawns one blood copy per flag and raises every matching flag.
			if (soyimpactoExelente)
			{
				GameObject girar;
				girar = (GameObject)Instantiate(sangre, transform.position, transform.rotation);
				girar.name = "sangre";
				lala = true;
				vidasYpuntos.huboTiroExcelente = true;
			}
			if (soyimpactoMedio)
			{
				GameObject girar0303;
				girar0303 = (GameObject)Instantiate(sangre, transform.position, transform.rotation);
				girar0303.name = "sangre";
				vidasYpuntos.huboTiroMedio = true;
			}
			if (soyimpactoMalo)
			{
				GameObject girar0;
				girar0 = (GameObject)Instantiate(sangre, transform.position, transform.rotation);
				girar0.name = "sangre";
				vidasYpuntos.huboTiroMalo = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
