using UnityEngine;

/// <summary>
/// Turns weapon requests into projectiles spawned at this object's position and rotation; other
/// scripts raise the requests as static flags. Each Update reads the flags, clears them, sets sound
/// and muzzle-glow flags on sonidoCamara and efectoResplandorArma, and charges ammunition. An
/// instance marked soyDisparadorGranadas reads only the grenade flag. Any other instance handles
/// the bazooka, pistol, both machine guns and the delayed rifle shot.
/// </summary>
[System.Serializable]
public class disparadorCazador : MonoBehaviour
{
	public GameObject bala;
	[System.NonSerialized]
	public static bool disparar;
	public float contador;
	public bool unaVez;
	public GameObject fuego;
	public GameObject misil;
	public GameObject granada;
	public bool soyDisparadorGranadas;
	[System.NonSerialized]
	public static bool dispararPistola;
	[System.NonSerialized]
	public static bool dispararAmetralladora;
	[System.NonSerialized]
	public static bool dispararBazoka;
	[System.NonSerialized]
	public static bool dispararAmetralladoraReg;
	[System.NonSerialized]
	public static bool dispararGranada;
	[System.NonSerialized]
	public static bool dispararAmetralladoraREGALO;
	public float contadorAmet;

	public virtual void Start()
	{
		unaVez = true;
	}

	public virtual void Update()
	{
		if (soyDisparadorGranadas)
		{
			if (dispararGranada)
			{
				// Cleared before spawning, so one request gives exactly one grenade.
				dispararGranada = false;
				GameObject nuevaGranada = (GameObject)Instantiate(granada, transform.position, transform.rotation);
				nuevaGranada.name = "tomaputo";
			}
		}
		else
		{
			if (dispararBazoka)
			{
				dispararBazoka = false;
				sonidoCamara.huboDisparoMisil = true;
				GameObject nuevoMisil = (GameObject)Instantiate(misil, transform.position, transform.rotation);
				nuevoMisil.name = "misil";
			}
			if (dispararPistola)
			{
				dispararPistola = false;
				sonidoCamara.huboDisparoPistola = true;
				efectoResplandorArma.hacerResplandor = true;
				GameObject nuevaBala = (GameObject)Instantiate(bala, transform.position, transform.rotation);
				nuevaBala.name = "bala";
			}
			if (dispararAmetralladora)
			{
				// The flag is cleared every frame, so contadorAmet only grows on frames where the
				// trigger is still held and the flag is raised again. At about 60 frames a second,
				// a shot needs roughly 13 held frames, just over 0.2 seconds.
				dispararAmetralladora = false;
				contadorAmet = contadorAmet + Time.deltaTime;
				if (contadorAmet > 0.2f)
				{
					// Each machine-gun shot takes one round from the saved count under
					// balasAmetralladora.
					PlayerPrefs.SetInt("balasAmetralladora", PlayerPrefs.GetInt("balasAmetralladora") - 1);
					sonidoCamara.huboDispAmetralladora = true;
					contadorAmet = 0;
					efectoResplandorArma.hacerResplandor = true;
					GameObject nuevaBala = (GameObject)Instantiate(bala, transform.position, transform.rotation);
					nuevaBala.name = "bala";
				}
			}
			if (dispararAmetralladoraREGALO)
			{
				dispararAmetralladoraREGALO = false;
				// Shares contadorAmet with the other machine gun, so time held on either one
				// counts toward the next shot of both.
				contadorAmet = contadorAmet + Time.deltaTime;
				if (contadorAmet > 0.2f)
				{
					PlayerPrefs.SetInt("balasAmetralladoraREGALO", PlayerPrefs.GetInt("balasAmetralladoraREGALO") - 1);
					sonidoCamara.huboDispAmetralladora = true;
					contadorAmet = 0;
					efectoResplandorArma.hacerResplandor = true;
					GameObject nuevaBala = (GameObject)Instantiate(bala, transform.position, transform.rotation);
					nuevaBala.name = "bala";
				}
			}
			if (disparar)
			{
				// disparar stays set until the shot goes off. Its first frame plays the sound and
				// takes a round from vidasYpuntos.balas, but the bullet and fire effect only
				// appear after more than 1.2 seconds.
				if (unaVez)
				{
					unaVez = false;
					sonidoCamara.huboDisparo = true;
					vidasYpuntos.balas = vidasYpuntos.balas - 1;
				}
				contador = contador + Time.deltaTime;
				if (contador > 1.2f)
				{
					contador = 0;
					disparar = false;
					// Re-arming unaVez lets the next request charge a round and play the sound
					// again.
					unaVez = true;
					GameObject nuevoFuego = (GameObject)Instantiate(fuego, transform.position, transform.rotation);
					nuevoFuego.name = "fff";
					GameObject nuevaBala = (GameObject)Instantiate(bala, transform.position, transform.rotation);
					nuevaBala.name = "bala";
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
