using UnityEngine;

[System.Serializable]
public class efectoArmaArmeria : MonoBehaviour
{//primera ves hago el script de animaciones

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
	transform.Rotate(0,20 * Time.deltaTime,0);//el arma siempre esta girando al reves que las agujas del reloj , como para mostrarla

	}
	public virtual void Main (){}
}
