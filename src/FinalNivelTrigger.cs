/*
 * When an object tagged jugador enters the trigger, marks the level named by nivelGanado as won in
 * PlayerPrefs and raises static win flags on vidasYpuntos and sonidoCamara.
 */
using UnityEngine;

[System.Serializable]
public class FinalNivelTrigger : MonoBehaviour
{

public string nivelGanado;
public bool detecteJugador;

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{

	}
	
	public virtual void OnTriggerEnter( Collider collisionInfo  )
	{
		if (collisionInfo.gameObject.tag == "jugador")
		{
		PlayerPrefs.SetString (nivelGanado, "SI");//aviso que el jugador gano el nivel para ese nivel
		detecteJugador = true;
		vidasYpuntos.jugadorGanoNivel = true;
		sonidoCamara.ganoMision = true;
		}
	}
	public virtual void Main (){}
}
