using UnityEngine;

[System.Serializable]
public class efectoArmaAlCaminar : MonoBehaviour
{

public float rotacion;
[System.NonSerializedAttribute]
public static bool rotarArma = false;//uso static poniendolo asi?
public float rotacionMax;
public float paraSen;
public bool soyPistola;
public bool soyRifle;
public bool soyAmetralladora;

	public virtual void Start ()
	{
	if (soyPistola) transform.localPosition = new Vector3 ( -0.187f + 0.03f* Mathf.Sin(10 * paraSen)  , -0.216f, 0.63f);//posicion original si no pasa nada por pantalla + arco donde alguno se clava en la parte inferior derecha
	if (soyRifle) transform.localPosition = new Vector3 ( -0.2f + 0.03f* Mathf.Sin(10 * paraSen)  , -0.266f, 0.77f);	
	if (soyAmetralladora) transform.localPosition = new Vector3 ( -0.2f + 0.03f* Mathf.Sin(10 * paraSen)  , -0.266f, 0.77f);	
	}
	public virtual void Update ()
	{
	if (paraSen>10)paraSen = 0;
	
	if (rotarArma)
	{		
		if(rotacion< rotacionMax)
		{

		rotarArma = false;
		rotacion +=  20 * Time.deltaTime;
		transform.Rotate(0,40 * Time.deltaTime,0);
		paraSen += Time.deltaTime;
		if (soyPistola) transform.localPosition = new Vector3 ( -0.187f + 0.03f* Mathf.Sin(10 * paraSen)  , -0.216f, 0.63f);//posicion original si no pasa nada por pantalla + arco donde alguno se clava en la parte inferior derecha
		if (soyRifle) transform.localPosition = new Vector3 ( -0.2f + 0.03f* Mathf.Sin(10 * paraSen)  , -0.266f, 0.77f);
		if (soyAmetralladora) transform.localPosition = new Vector3 ( -0.2f + 0.03f* Mathf.Sin(10 * paraSen)  , -0.266f, 0.77f);		
		}
	}
	
	if (rotacion >= 0)	
	{
	rotacion -= 10 * Time.deltaTime;
	transform.Rotate(0,-20 * Time.deltaTime,0);

	}
	
	}
	public virtual void Main (){}
}
