using UnityEngine;

/// <summary>
/// Stores this object's transform in the static posicion2 at Start; it stays null until then.
/// </summary>
[System.Serializable]
public class zonaPastoreo1 : MonoBehaviour
{
	[System.NonSerialized]
	public static Transform posicion2;

	public virtual void Start()
	{
		posicion2 = gameObject.transform;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
