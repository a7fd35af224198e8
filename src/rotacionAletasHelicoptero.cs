/*
 * Spins the object about y when rotacion is set. When movimientoVert is set, it climbs and moves
 * back for 13 seconds, then spawns one explosion and falls while tilting. Destroy is requested
 * every frame with a 20 second delay.
 */
using UnityEngine;

[System.Serializable]
public class rotacionAletasHelicoptero : MonoBehaviour
{

public bool rotacion;
public bool movimientoVert;
public float contador;
public bool unaVez;
public GameObject explosion;

	public virtual void Start ()
	{
		unaVez = true;
	}
	public virtual void Update ()
	{
		Destroy (gameObject, 20);
		contador += Time.deltaTime;
		if (rotacion)transform.Rotate(0,600*Time.deltaTime,0);
		if (movimientoVert)
		{
			if ( contador < 13)transform.Translate(0,2 *  Time.deltaTime, -5 * Time.deltaTime);
			// At exactly 13 seconds neither branch runs, so the object does not move that frame.
			if (contador > 13)
			{
			if (unaVez)//solo la primera vez que hago esto es que pongo la explosion
			{
			unaVez = false;
			GameObject g = (GameObject) Instantiate (  explosion, transform.position, transform.rotation ) ;
			g.name = "caboom";
			}
			transform.Translate(0,-10 * Time.deltaTime, -2 * Time.deltaTime);
			transform.Rotate( 0, 15 * Time.deltaTime, -15 * Time.deltaTime);
			}
		}

	}
	public virtual void Main (){}
}
