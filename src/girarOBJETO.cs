using UnityEngine;

/// <summary>
/// Spins this object about its vertical axis at 6 degrees a second, one full turn per minute.
/// </summary>
[System.Serializable]
public class girarOBJETO : MonoBehaviour
{
	public float velocidadGiro;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(0, 6 * Time.deltaTime, 0);
	}

	public virtual void Main()
	{
	}
}
