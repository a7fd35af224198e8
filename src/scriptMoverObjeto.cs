/// <summary>
/// Moves a projectile forward along its local z at velocidad units a second. It is removed after
/// tiempoHastaDesaparecer seconds, or at once when it enters a trigger tagged obstaculoEnemigo.
/// </summary>
[System.Serializable]
public class scriptMoverObjeto : UnityEngine.MonoBehaviour
{
	public float velocidad;
	public float tiempoHastaDesaparecer;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Object.Destroy(gameObject, tiempoHastaDesaparecer);
		transform.Translate((float)0, (float)0, velocidad * UnityEngine.Time.deltaTime);
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "obstaculoEnemigo")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
