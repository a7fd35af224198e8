using UnityEngine;

/// <summary>
/// Stores this object's transform in the static posicion4 at Start; it stays null until then.
/// </summary>
[System.Serializable]
public class zonaPastoreo3 : MonoBehaviour
{
	[System.NonSerialized]
	public static Transform posicion4;

	public virtual void Start()
	{
		posicion4 = gameObject.transform;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
