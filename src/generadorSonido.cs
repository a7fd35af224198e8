/*
 * Sets sonidoCamara.suenaAlarma and its own detecteJugador when an object tagged jugador enters
 * the trigger; neither flag is cleared here.
 */
using UnityEngine;

[System.Serializable]
public class generadorSonido : MonoBehaviour
{//prende la alarma a sonar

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
		detecteJugador = true;
		sonidoCamara.suenaAlarma = true;
		}
	}
	public virtual void Main (){}
}
