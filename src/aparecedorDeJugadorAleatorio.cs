using UnityEngine;

/// <summary>
/// Places the player at one of three fixed world positions when the scene starts, picked by a
/// single random draw split into bands: below 0.33, from 0.33 to below 0.66, and from 0.66 up.
/// </summary>
[System.Serializable]
public class aparecedorDeJugadorAleatorio : MonoBehaviour
{
	public float valorAleaotrio;

	public virtual void Start()
	{
		valorAleaotrio = Random.value;
		if (valorAleaotrio >= 0 && valorAleaotrio < 0.33f)
		{
			transform.position = Vector3.zero;
		}
		if (valorAleaotrio >= 0.33f && valorAleaotrio < 0.66f)
		{
			transform.position = new Vector3(-390, 0, 314);
		}
		if (valorAleaotrio >= 0.66f && valorAleaotrio <= 1)
		{
			transform.position = new Vector3(-52, 0, 338);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
