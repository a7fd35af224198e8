/// <summary>
/// Places the player at one of three fixed world positions when the scene starts, picked by a
/// single random draw split into bands: below 0.33, from 0.33 to below 0.66, and from 0.66 up.
/// </summary>
[System.Serializable]
public class aparecedorDeJugadorAleatorio : UnityEngine.MonoBehaviour
{
	public float valorAleaotrio;

	public virtual void Start()
	{
		valorAleaotrio = UnityEngine.Random.value;
		if (!(valorAleaotrio < (int)0) && !(valorAleaotrio >= 0.33f))
		{
			transform.position = new UnityEngine.Vector3((float)((int)0), (float)((int)0), (float)((int)0));
		}
		if (!(valorAleaotrio < 0.33f) && !(valorAleaotrio >= 0.66f))
		{
			transform.position = new UnityEngine.Vector3((float)(-390), (float)((int)0), (float)314);
		}
		if (!(valorAleaotrio < 0.66f) && !(valorAleaotrio > (int)1))
		{
			transform.position = new UnityEngine.Vector3((float)(-52), (float)((int)0), (float)338);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
