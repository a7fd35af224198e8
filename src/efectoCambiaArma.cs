using UnityEngine;

[System.Serializable]
public class efectoCambiaArma : MonoBehaviour
{

public float paraSen;
[System.NonSerializedAttribute]
public static bool cambiaron = false;//uso static poniendolo asi?


	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
	
	if (cambiaron)
	{		

		
		paraSen += Time.deltaTime;
		transform.localPosition = new Vector3 ( 0, -0.2f + 0.2f* -Mathf.Sin(7 * paraSen)  , 0);//posicion original si no pasa nada por pantalla + arco donde alguno se clava en la parte inferior derecha
		if (paraSen > 0.7f)
		{
		cambiaron = false;
		paraSen = 0;
		transform.localPosition = Vector3.zero;//posicion original de ese cuento de mierda
		}
	}
	
	}
	public virtual void Main (){}
}
