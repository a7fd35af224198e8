using UnityEngine;

[System.Serializable]
public class efectoResplandorArma : MonoBehaviour
{//este script lo termine haciendo en javascript

public GameObject resplandor;//y era mi intecion ponerlo bien acabado
[System.NonSerializedAttribute]
public static bool hacerResplandor;//uso static poniendolo asi?

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
		if (hacerResplandor)
		{
		hacerResplandor = false;
		GameObject g =(GameObject) Instantiate (  resplandor, transform.position, transform.rotation );
		g.name = "fff";//la marca del resplandor
		}
	}
	public virtual void Main (){}
}
