using UnityEngine;

/// <summary>
/// Stores this object's transform in the static posicion3 at Start, so other scripts can read it
/// without a reference.
/// </summary>
[System.Serializable]
public class zonaPastoreo2 : MonoBehaviour
{
	[System.NonSerialized]
	public static Transform posicion3;

	public virtual void Start()
	{
		posicion3 = gameObject.transform;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
