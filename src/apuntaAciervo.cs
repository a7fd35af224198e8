using UnityEngine;

/// <summary>
/// Turns this object every frame to face the transform in CiervoAnimaciones.posicionCiervo, which
/// is read again each frame so a new target is picked up.
/// </summary>
[System.Serializable]
public class apuntaAciervo : MonoBehaviour
{
	public Transform target;
	public float tiempo;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		tiempo = tiempo + Time.deltaTime;
		target = CiervoAnimaciones.posicionCiervo;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
