using UnityEngine;

/// <summary>
/// Bobs the camera using the static phase x, which is set elsewhere. For example, x of π/2 gives
/// local height 2.16 and forward offset 0.2, and x of 0 gives 1.96 and 0.
/// </summary>
[System.Serializable]
public class efectoCamaraCamina : MonoBehaviour
{
	[System.NonSerialized]
	public static float x;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.localPosition = new Vector3(0, 1.96f + 0.2f * Mathf.Sin(x), 0.2f * Mathf.Sin(x));
	}

	public virtual void Main()
	{
	}
}
