/*
 * Drives one deer: it idles, flees to a grazing zone when the player lingers nearby or a shot
 * misses, and dies on contact with a player bullet. The trigger callbacks only set fields and
 * start the escuchaDisparo coroutine. Update acts on those fields each frame: muere becomes the
 * death animation and kill count, and vioJugadorCerca becomes movement toward the zone chosen by
 * estado. escuchaDisparo settles a shot half a second later and raises or lowers
 * vidasYpuntos.habilidad depending on whether the deer died. The static fields posicionCiervo and
 * dispararon are shared by all deer.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class CiervoAnimaciones : MonoBehaviour
{
	/// <summary>
	/// Every deer overwrites this each frame, so it holds whichever deer updated last.
	/// </summary>
	[NonSerialized]
	public static Transform posicionCiervo;
	public bool muere;
	public bool vioJugadorCerca;
	/// <summary>
	/// Shared by all deer: the first one whose Update sees it true clears it and starts
	/// escuchaDisparo, so only that deer reacts.
	/// </summary>
	[NonSerialized]
	public static bool dispararon;
	public bool escuchoDisparo;
	public bool murio;

	public float cont;
	/// <summary>
	/// Countdown to fleeing, drained by OnTriggerStay at a tenth of real time; with
	/// tiempoCiervoEscapa at 3, the player must stay in the JugadorLejos trigger about 30 seconds.
	/// </summary>
	public float tiempoHastaCorrer;
	public bool cambiarEstado;
	public GameObject sangre;
	/// <summary>
	/// Picks the grazing target from 1 to 4; each missed shot moves it on, and Update turns 5 back
	/// into 1.
	/// </summary>
	public int estado;
	public Transform escapaA;

	public bool habilitaDeteccion;
	public bool soyCiervoZona1;
	public bool soyCiervoZona2;
	public bool soyCiervoZona3;
	public bool soyCiervoZona4;

	// Use this for initialization
	public virtual void Start()
	{
		// Each deer starts at its own zone number; if several zone flags are set, the last one
		// checked (zone 4) wins.
		habilitaDeteccion = true;
		if (soyCiervoZona1)
			estado = 1;
		if (soyCiervoZona2)
			estado = 2;
		if (soyCiervoZona3)
			estado = 3;
		if (soyCiervoZona4)
			estado = 4;
		animation.Play("idle1");
		tiempoHastaCorrer = vidasYpuntos.tiempoCiervoEscapa;
	}

	// Update is called once per frame
	public virtual void Update()
	{

		posicionCiervo = gameObject.transform;
		// muere is set by OnTriggerEnter and cleared here, so the death animation, respawn request
		// and kill count each happen once.
		if (muere)
		{
			muere = false;
			animation.Play("death");
			generadorDeCiervos.generarCiervo = true;
			vidasYpuntos.enemigosMuertos += 1;
		}

		// murio stays true after death, so a dead deer never flees or reacts to shots again.
		if (!murio)
		{
			if (dispararon)
			{
				dispararon = false;
				StartCoroutine(escuchaDisparo());
			}

			// Once the countdown drops below zero, it reloads and the deer starts fleeing.
			if (!(tiempoHastaCorrer >= 0))
			{
				tiempoHastaCorrer = vidasYpuntos.tiempoCiervoEscapa;
				vioJugadorCerca = true;
			}

			if (vioJugadorCerca)
			{
				if (estado >= 5)
				{
					estado = 1;
				}

				if (estado == 1)
				{
					escapaA = zonaPastoreo.posicion;
				}

				if (estado == 2)
				{
					escapaA = zonaPastoreo1.posicion2;
				}

				if (estado == 3)
				{
					escapaA = zonaPastoreo2.posicion3;
				}

				if (estado == 4)
				{
					escapaA = zonaPastoreo3.posicion4;
				}
				// The deer faces the target each frame and moves forward 20 units per second; it
				// stops only on entering a zonaPastoreo trigger.
				transform.LookAt(escapaA);
				animation.Play("run");
				transform.Translate(0, 0, (20 * Time.deltaTime));
			}

		}
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		// Detection stays off until escuchaDisparo turns it back on, so repeated entries start
		// only one coroutine.
		if (collisionInfo.gameObject.tag == "JugadorCerca" && habilitaDeteccion)
		{
			StartCoroutine(escuchaDisparo());
			habilitaDeteccion = false;
		}


		if (!murio)
		{
			// A bullet hit kills the deer once and adds skill by zone: 3, 6 or 15 for zones 1 to
			// 3, and nothing for any other zone.
			if (collisionInfo.gameObject.tag == "balaJugador")
			{
				murio = true;

				//BEGIN APORTA HABILIDAD///////////
				if (PlayerPrefs.GetInt("zonaElegida") == 1)
					vidasYpuntos.habilidad += 3;
				if (PlayerPrefs.GetInt("zonaElegida") == 2)
					vidasYpuntos.habilidad += 6;
				if (PlayerPrefs.GetInt("zonaElegida") == 3)
					vidasYpuntos.habilidad += 15;
				//END APORTA HABILIDAD///////////
				muere = true;
				// Blood is spawned at the deer's position and rotation before Update plays the
				// death animation.
				GameObject sangreClone = (GameObject)Instantiate(sangre, transform.position, transform.rotation);
				sangreClone.name = "sangre";
			}
		}

		if (collisionInfo.gameObject.tag == "zonaPastoreo")
		{
			vioJugadorCerca = false;
			animation.Play("idle1");
		}
	}

	public virtual void OnTriggerStay(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "JugadorLejos")
			tiempoHastaCorrer -= Time.deltaTime * 0.1f;
	}

	/// <summary>
	/// Waits 0.5 seconds, so a bullet that hits within that time counts as a kill. On a miss it
	/// subtracts 2, 3 or 6 by zone, sends the deer fleeing toward the next zone and turns detection
	/// back on.
	/// </summary>
	public virtual IEnumerator escuchaDisparo()
	{
		yield return new WaitForSeconds(0.5f);
		if (murio)
		{
			dispararon = false;
			vidasYpuntos.mensaje = "Ability WON!\n\n+score\n\n+$ money $";
			vidasYpuntos.prenderContadorMens = true;
		}
		else
		{
			vidasYpuntos.mensaje = "Ability Lost";
			vidasYpuntos.prenderContadorMens = true;
			if (PlayerPrefs.GetInt("zonaElegida") == 1)
				vidasYpuntos.habilidad -= 2;
			if (PlayerPrefs.GetInt("zonaElegida") == 2)
				vidasYpuntos.habilidad -= 3;
			if (PlayerPrefs.GetInt("zonaElegida") == 3)
				vidasYpuntos.habilidad -= 6;
			dispararon = false;
			vioJugadorCerca = true;
			estado = estado + 1;
			habilitaDeteccion = true;
		}




	}

	/// <summary>
	/// Schedules this deer's object for destruction 60 seconds after the call.
	/// </summary>
	public virtual void desaparecer()
	{
		Destroy(gameObject, 60);
	}

	public virtual void Main()
	{
	}

	public CiervoAnimaciones()
	{
	}
}
