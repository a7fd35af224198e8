using UnityEngine;

/// <summary>
/// Stores this object's transform in the static posicion at Start, so other scripts can read it
/// without a reference.
/// </summary>
[System.Serializable]
public class zonaPastoreo : MonoBehaviour
{
	[System.NonSerialized]
	public static Transform posicion;

	public virtual void Start()
	{
		posicion = gameObject.transform;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
