using UnityEngine;

[System.Serializable]
public class PASTO : MonoBehaviour
{

public bool detecteJugador;//para las rejas que me protegen del pasto
public bool soyPasto;
public GameObject sectorPasto;//es lo que aparece mientras está cerca del jugador

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{

if(soyPasto)transform.Rotate(0,Time.deltaTime,0);//el pasto da vuelta

	}
	
	public virtual void OnTriggerEnter( Collider collisionInfo  )
	{
		if (collisionInfo.gameObject.tag == "JugadorLejos")
		{
		//es el trigger que me protege del pasto
		detecteJugador = true;
		sectorPasto.SetActiveRecursively(true);
		}
	}
	public virtual void Main (){}
}
