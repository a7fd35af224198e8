using UnityEngine;

[System.Serializable]
public class efectoRotacionPasto : MonoBehaviour
{
//mi peor scrip de mierda ...un loop simulado , el que lo quiera meter que espere la clase de un programador senior

public float contador;

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
	contador += Time.deltaTime;
		if (contador < 1)transform.Rotate(0,Time.deltaTime,0);
		if (contador > 1)transform.Rotate(0,-Time.deltaTime,0);
		if (contador > 2)contador = 0;
	}
	public virtual void Main (){}
}
