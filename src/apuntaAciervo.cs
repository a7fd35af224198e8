/// <summary>
/// Turns this object every frame to face the transform in CiervoAnimaciones.posicionCiervo, which
/// is read again each frame so a new target is picked up.
/// </summary>
[System.Serializable]
public class apuntaAciervo : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;
	public float tiempo;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		tiempo = tiempo + UnityEngine.Time.deltaTime;
		target = CiervoAnimaciones.posicionCiervo;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
