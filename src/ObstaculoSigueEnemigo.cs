using UnityEngine;

[System.Serializable]
public class ObstaculoSigueEnemigo : MonoBehaviour
{

public Transform enemigoPosicion;
public float movimientoCamX;
public float movimientoCamZ;
public float movimientoCamY;
public bool detecteJugador;//es el trigger que colisiona con la perla

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
		movimientoCamX = enemigoPosicion.localPosition.x;
		movimientoCamY = enemigoPosicion.localPosition.z;
		movimientoCamZ = enemigoPosicion.localPosition.y;
		
		transform.localPosition= new Vector3(movimientoCamX,movimientoCamZ,movimientoCamY);//algoritmo para que me siga a lo que le enganche
	}
	
	public virtual void OnTriggerEnter( Collider collisionInfo  )
	{
		if (collisionInfo.gameObject.tag == "blood")
		{
		detecteJugador = true;
		Destroy (gameObject);
		}
	}
	public virtual void Main (){}
}
