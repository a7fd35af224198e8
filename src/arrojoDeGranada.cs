using UnityEngine;

[System.Serializable]
public class arrojoDeGranada : MonoBehaviour
{//este script manda el empuje de la granada pero tambien manda el prefab de la explosion que debe ser del mismo tamaño y debe tener tmb un script de destroy


public float contador;
public GameObject explosion;
public GameObject radioMuerte;//para dar daño de explosion dentro de un radio, hay que destruir el radio de ddaño cuando ya esta el background destruido

	public virtual void Start ()
	{
	sonidoCamara.huboEsfuerzo = true;
	}
	public virtual void Update ()
	{
		transform.Translate(	0, 0, 17* Time.deltaTime);//me empuja hacia adelante la bala
	Destroy ( gameObject, 10);

	}
	
	public virtual void OnTriggerEnter( Collider collisionInfo  )
	{
		if (collisionInfo.gameObject.tag == "obstaculo")
		{
		Destroy(gameObject);
			Instantiate (  explosion, transform.position, transform.rotation ) ;
			Instantiate (  radioMuerte, transform.position, transform.rotation ) ;

			sonidoCamara.huboExplosion = true;
		}
	}
	public virtual void Main (){}
}
