using UnityEngine;

[System.Serializable]
public class disparadorFrancotirador : MonoBehaviour
{


public float tiempo;//para que no dispare todo el tiempo en el que me vio sino cada 1 segundos
public bool viendoJugador;//me ve en el trigger y si es que al segundo todavia estoy ahi , entonces disparo
public GameObject bala;


	public virtual void Start ()
	{

	}
	public virtual void Update ()
	{
	if (viendoJugador ==true )
	{
	viendoJugador = false;
	tiempo += Time.deltaTime;
	
		if (tiempo > 1)
		{
		tiempo = 0;
		 Instantiate ( bala , transform.position , transform.rotation     );
		}
	}
	}
	
	public virtual void OnTriggerStay( Collider collisionInfo  )
	{
		if (collisionInfo.gameObject.tag == "jugador")
		{
		viendoJugador = true;
		}
	}
	public virtual void Main (){}
}
