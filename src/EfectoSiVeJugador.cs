using UnityEngine;

[System.Serializable]
public class EfectoSiVeJugador : MonoBehaviour
{

public bool viJugador;//vio el trigger al jugador y puso true a esta booleana

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
		if (viJugador)
		{
			transform.Translate( 25 * Time.deltaTime, 0 , 0);//me muevo de atras para adelante ya que soy una tapa embacinada entre tantas tapas embacinadas
			Destroy (gameObject, 9);
		}
	}
	
	public virtual void OnTriggerEnter( Collider collisionInfo  )
	{
		if (collisionInfo.gameObject.tag == "jugador")
		{
		viJugador = true;//le aviso a camara de sonido que suene el sonido paraotro enemigo reaccione
		sonidoCamara.pasaCamion = true;
		}
	}
	public virtual void Main (){}
}
