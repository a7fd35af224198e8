/*
 * Either slides a fueguito object back along its local z, returning it to a fixed world position
 * every 20 seconds, or plays the walk animation every frame.
 */
using UnityEngine;

[System.Serializable]
public class animacionSoldadoMenu : MonoBehaviour
{

public bool soyFueguito;
public float contador;

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
		// contador grows in both modes but is only reset in fueguito mode.
		contador += Time.deltaTime;
		if (soyFueguito)
		{
			if (contador > 20)
			{
			contador = 0;
			transform.position= new Vector3(-13.83f,14.58f,11.41f);
			}
		transform.Translate(0,0, -0.4f * Time.deltaTime);//pa que camine
		}
		else animation.Play("walk");//animacion del que camina

	}
	public virtual void Main (){}
}
