using UnityEngine;

/// <summary>
/// Moves a projectile forward along its local z at velocidad units a second. It is removed after
/// tiempoHastaDesaparecer seconds, or at once when it enters a trigger tagged obstaculoEnemigo.
/// </summary>
[System.Serializable]
public class scriptMoverObjeto : MonoBehaviour
{
	public float velocidad;
	public float tiempoHastaDesaparecer;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Destroy(gameObject, tiempoHastaDesaparecer);
		transform.Translate(0, 0, velocidad * Time.deltaTime);
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "obstaculoEnemigo")
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
