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
				GameObject nuevaSangre = (GameObject)Instantiate(sangre, transform.position, transform.rotation);
				nuevaSangre.name = "sangre";
				lala = true;
				vidasYpuntos.huboTiroExcelente = true;
			}
			if (soyimpactoMedio)
			{
				GameObject nuevaSangre = (GameObject)Instantiate(sangre, transform.position, transform.rotation);
				nuevaSangre.name = "sangre";
				vidasYpuntos.huboTiroMedio = true;
			}
			if (soyimpactoMalo)
			{
				GameObject nuevaSangre = (GameObject)Instantiate(sangre, transform.position, transform.rotation);
				nuevaSangre.name = "sangre";
				vidasYpuntos.huboTiroMalo = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
