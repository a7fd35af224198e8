/*
 * Faces the player transform read each frame from BOTONERACAMARA and plays the shooting animation
 * until hit; a player bullet then spawns blood, adds 75 points and 50 money, and plays the death
 * animation.
 */
using UnityEngine;

[System.Serializable]
public class enemigoFrancotirador : MonoBehaviour
{


public bool meDieron;
public GameObject sangre;
public Transform jugador;

	public virtual void Start ()
	{

	}
	public virtual void Update ()
	{
	jugador = BOTONERACAMARA.posicionJugador;
	
		if (meDieron == false)
		{
		
		transform.LookAt (jugador);
		animation.Play("MG_TwoHhands_shooting_staying");//me da vueltas y me ataca
		}
	}
	
	public virtual void OnTriggerStay( Collider collisionInfo  )
	{
		// The meDieron check pays the reward once, although OnTriggerStay repeats while the bullet
		// overlaps.
		if (collisionInfo.gameObject.tag == "balaJugador" && meDieron == false)
		{
			meDieron = true;
			GameObject g = (GameObject) Instantiate (  sangre, transform.position + new Vector3 ( 0,3.5f , -1) , transform.rotation);
			g.name = "sangre";
			vidasYpuntos.puntos += 75;
			vidasYpuntos.dinero += 50;
			transform.LookAt (jugador);
			animation.Play("MG_Die_on_back");
		}
	}
	public virtual void Main (){}
}
