using UnityEngine;

/// <summary>
/// Runs a soldier through a timed cycle of animation phases. animacionGuardia gives a
/// back-and-forth patrol; otherwise animacion1 strafes, animacion2 advances slowly and animacion3
/// charges, and each then cycles through shooting and posture changes. Update advances tiempo, maps
/// it to estadoAnimacion using the thresholds set in Start, moves the soldier and plays the clip.
/// OnTriggerEnter switches between patrol and combat from the player's trigger tags, and handles
/// death and the rewards in vidasYpuntos.
/// </summary>
[System.Serializable]
public class pruebaAnimacionesSoldado : MonoBehaviour
{
	public string animacion;
	public int estadoAnimacion;
	public bool sumar;
	public Transform jugador;
	public bool meDieron;
	public bool unaVez;
	public bool unaVezR;
	public float tiempo;
	public float tiempo1x;
	public float tiempo2x;
	public float tiempo3x;
	public float tiempo4x;
	public float tiempo1;
	public float tiempo2;
	public float tiempo3;
	public float tiempo4;
	public float tiempo5;
	public bool animacion1;
	public bool animacion2;
	public bool animacion3;
	public bool anim3RolAdelanta;
	public bool animacionGuardia;
	public GameObject sangre;
	public float tiempoEntreDisparos;
	public GameObject balaEnemigo;
	public bool habilitoDisparo;
	public bool unicaVez;

	public virtual void Start()
	{
		unicaVez = true;
		unaVez = true;
		unaVezR = true;
		// Starting at 0.5 means the first shot comes after just over half a second of shooting
		// phase, and later shots come about once a second.
		tiempoEntreDisparos = 0.5f;
		// All three combat styles use one timeline: move until 1.3 s, shoot until 6, change
		// posture until 7, a third phase until 9, and a last posture change until 10.
		if (animacion1)
		{
			tiempo1 = 1.3f;
			tiempo2 = 6;
			tiempo3 = 7;
			tiempo4 = 9;
			tiempo5 = 10;
		}
		if (animacion2)
		{
			tiempo1 = 1.3f;
			tiempo2 = 6;
			tiempo3 = 7;
			tiempo4 = 9;
			tiempo5 = 10;
		}
		if (animacion3)
		{
			tiempo1 = 1.3f;
			tiempo2 = 6;
			tiempo3 = 7;
			tiempo4 = 9;
			tiempo5 = 10;
		}
		// Patrol timeline: walk until 10 s, look around until 12, walk back until 22, look around
		// until 24.
		if (animacionGuardia)
		{
			tiempo1x = 10;
			tiempo2x = 12;
			tiempo3x = 22;
			tiempo4x = 24;
		}
	}

	public virtual void Update()
	{
		// Sets local height to 0 every frame, keeping the soldier level with its parent while
		// Translate and LookAt move it.
		Vector3 posicionLocal = transform.localPosition;
		posicionLocal.y = 0;
		transform.localPosition = posicionLocal;
		// The player's transform is read again each frame from the static on BOTONERACAMARA, so
		// aiming follows the player.
		jugador = BOTONERACAMARA.posicionJugador;
		tiempo = tiempo + Time.deltaTime;
		// All movement, clip choice and shot-timer growth stop once the soldier is hit.
		if (!meDieron)
		{
			if (animacion1)
			{
				if (animacionGuardia)
				{
				}
				else
				{
					// Faces the player, then for the first 1.3 s sidesteps to its local left at 1
					// unit a second.
					transform.LookAt(jugador);
					if (tiempo < tiempo1)
					{
						estadoAnimacion = 1;
						transform.Translate(-1 * Time.deltaTime, 0, 0);
					}
					if (tiempo >= tiempo1 && tiempo < tiempo2)
					{
						estadoAnimacion = 2;
					}
					if (tiempo >= tiempo2 && tiempo < tiempo3)
					{
						estadoAnimacion = 3;
					}
					if (tiempo >= tiempo3 && tiempo < tiempo4)
					{
						estadoAnimacion = 4;
					}
					if (tiempo >= tiempo4 && tiempo < tiempo5)
					{
						estadoAnimacion = 5;
					}
					// Past 10 s the clock goes back to tiempo1, not 0, so the loop repeats from
					// 1.3 to 10 without the opening move. For example, tiempo 8 falls between 7
					// and 9 and plays the belly shooting clip.
					if (tiempo > tiempo5)
					{
						tiempo = tiempo1;
					}
					if (estadoAnimacion == 1)
					{
						animation.Play("MG_Moving_left");
					}
					if (estadoAnimacion == 2)
					{
						animation.Play("MG_OneHand_shooting_staying");
						// The shot timer only grows during shooting phases.
						tiempoEntreDisparos = tiempoEntreDisparos + Time.deltaTime;
					}
					if (estadoAnimacion == 3)
					{
						animation.Play("MG_FromStand_toBelly");
					}
					if (estadoAnimacion == 4)
					{
						animation.Play("MG_TwoHand_shooting_belly");
						tiempoEntreDisparos = tiempoEntreDisparos + Time.deltaTime;
					}
					if (estadoAnimacion == 5)
					{
						animation.Play("MG_FromBelly_toStand");
					}
					if (estadoAnimacion == 6)
					{
						estadoAnimacion = 2;
					}
				}
			}
			if (animacion2)
			{
				if (animacionGuardia)
				{
					if (tiempo < tiempo1x)
					{
						estadoAnimacion = 1;
						// unaVezR records which way the soldier faces. The return leg turns it 180
						// degrees once and sets unaVezR false, and the next outward leg turns back
						// once and sets it true. It starts true, so the first leg walks straight
						// on.
						if (!unaVezR)
						{
							transform.Rotate(0, 180, 0);
							unaVezR = true;
						}
						transform.Translate(0, 0, 1.5f * Time.deltaTime);
					}
					if (tiempo >= tiempo1x && tiempo < tiempo2x)
					{
						estadoAnimacion = 2;
					}
					if (tiempo >= tiempo2x && tiempo < tiempo3x)
					{
						estadoAnimacion = 3;
						if (unaVezR)
						{
							transform.Rotate(0, 180, 0);
							unaVezR = false;
						}
						transform.Translate(0, 0, 1.5f * Time.deltaTime);
					}
					if (tiempo >= tiempo3x && tiempo < tiempo4x)
					{
						estadoAnimacion = 4;
					}
					// After 24 s the patrol restarts from 0, outward leg first.
					if (tiempo > tiempo4x)
					{
						tiempo = 0;
						estadoAnimacion = 1;
					}
					if (estadoAnimacion == 1)
					{
						animation.Play("MG_Casual_walk");
					}
					if (estadoAnimacion == 2)
					{
						animation.Play("MG_Looking_around_staying");
					}
					if (estadoAnimacion == 3)
					{
						animation.Play("MG_Casual_walk");
					}
					if (estadoAnimacion == 4)
					{
						animation.Play("MG_Looking_around_staying");
					}
					if (estadoAnimacion == 5)
					{
						estadoAnimacion = 1;
					}
				}
				else
				{
					if (tiempo < tiempo1)
					{
						estadoAnimacion = 1;
						// Advances 2 units a second for 1.3 s, about 2.6 units, and only faces the
						// player once shooting starts.
						transform.Translate(0, 0, 2 * Time.deltaTime);
					}
					if (tiempo >= tiempo1 && tiempo < tiempo2)
					{
						estadoAnimacion = 2;
						transform.LookAt(jugador);
						tiempoEntreDisparos = tiempoEntreDisparos + Time.deltaTime;
					}
					if (tiempo >= tiempo2 && tiempo < tiempo3)
					{
						estadoAnimacion = 3;
					}
					if (tiempo >= tiempo3 && tiempo < tiempo4)
					{
						estadoAnimacion = 4;
					}
					if (tiempo >= tiempo4 && tiempo < tiempo5)
					{
						estadoAnimacion = 5;
					}
					if (tiempo > tiempo5)
					{
						tiempo = tiempo1;
					}
					if (estadoAnimacion == 1)
					{
						animation.Play("MG_FromStaying_toSquat_B");
					}
					if (estadoAnimacion == 2)
					{
						animation.Play("MG_OneHand_shooting_Squat");
					}
					if (estadoAnimacion == 3)
					{
						animation.Play("MG_FromSquatB_toStaying");
					}
					if (estadoAnimacion == 4)
					{
						animation.Play("MG_Looking_around_staying");
					}
					if (estadoAnimacion == 5)
					{
						animation.Play("MG_FromStand_toSquat_A");
					}
					if (estadoAnimacion == 6)
					{
						estadoAnimacion = 2;
					}
				}
			}
			if (animacion3)
			{
				if (animacionGuardia)
				{
				}
				else
				{
					if (tiempo < tiempo1)
					{
						estadoAnimacion = 1;
						// Charges at 10 units a second for 1.3 s, about 13 units, before turning
						// to the player.
						transform.Translate(0, 0, 10 * Time.deltaTime);
					}
					if (tiempo >= tiempo1 && tiempo < tiempo2)
					{
						estadoAnimacion = 2;
						transform.LookAt(jugador);
						tiempoEntreDisparos = tiempoEntreDisparos + Time.deltaTime;
					}
					if (tiempo >= tiempo2 && tiempo < tiempo3)
					{
						estadoAnimacion = 3;
					}
					if (tiempo >= tiempo3 && tiempo < tiempo4)
					{
						estadoAnimacion = 4;
					}
					if (tiempo >= tiempo4 && tiempo < tiempo5)
					{
						estadoAnimacion = 5;
					}
					if (tiempo > tiempo5)
					{
						tiempo = tiempo1;
					}
					if (estadoAnimacion == 1)
					{
						if (anim3RolAdelanta)
						{
							animation.Play("MG_run");
						}
						else
						{
							animation.Play("MG_run");
						}
					}
					if (estadoAnimacion == 2)
					{
						animation.Play("MG_OneHand_shooting_Squat");
					}
					if (estadoAnimacion == 3)
					{
						animation.Play("MG_FromSquatB_toStaying");
					}
					if (estadoAnimacion == 4)
					{
						animation.Play("MG_Reload_gun_staying");
					}
					if (estadoAnimacion == 5)
					{
						animation.Play("MG_FromStand_toSquat_A");
					}
					if (estadoAnimacion == 6)
					{
						estadoAnimacion = 2;
					}
				}
			}
		}
		if (meDieron)
		{
			// unaVez stops the death clip from restarting every frame; the soldier faces the
			// player once as it falls.
			if (unaVez)
			{
				transform.LookAt(jugador);
				animation.Play("MG_Die_on_back");
				unaVez = false;
			}
		}
		// Each time the timer passes 1 it goes back to 0. A bullet named pamm is spawned, with the
		// enemy shot sound, only if habilitoDisparo is set.
		if (tiempoEntreDisparos > 1)
		{
			tiempoEntreDisparos = 0;
			if (habilitoDisparo)
			{
				sonidoCamara.huboDisparoEnem = true;
				GameObject nuevaBala = (GameObject)Instantiate(balaEnemigo, transform.position, transform.rotation);
				nuevaBala.name = "pamm";
			}
		}
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "balaJugador" && !meDieron)
		{
			// Destruction waits 5 s, which leaves time for the death clip set off by meDieron. A
			// player bullet is worth 75 points and 50 money.
			Destroy(gameObject, 5);
			meDieron = true;
			// Blood is offset in world space from the soldier's pivot: 3.5 up and 1 toward
			// negative z.
			GameObject nuevaSangre = (GameObject)Instantiate(sangre, transform.position + new Vector3(0, 3.5f, -1), transform.rotation);
			nuevaSangre.name = "sangre";
			vidasYpuntos.puntos = vidasYpuntos.puntos + 75;
			vidasYpuntos.dinero = vidasYpuntos.dinero + 50;
		}
		if (collisionInfo.gameObject.tag == "JugadorCerca")
		{
			// The first approach starts the cycle at 0, including the opening move; later
			// approaches resume at tiempo1 and skip that move. Both enable firing.
			if (!unicaVez)
			{
				tiempo = tiempo1;
			}
			else
			{
				tiempo = 0;
			}
			unicaVez = false;
			animacionGuardia = false;
			habilitoDisparo = true;
		}
		if (collisionInfo.gameObject.tag == "jugadorSeFue")
		{
			// Leaving only switches back to patrol and stops firing. tiempo keeps its value, so
			// the patrol resumes at whatever time the combat clock had reached.
			animacionGuardia = true;
			habilitoDisparo = false;
		}
		// A radioMuerte hit marks the soldier dead and pays 40 points and 50 money, but does not
		// schedule destruction.
		if (collisionInfo.gameObject.tag == "radioMuerte" && !meDieron)
		{
			GameObject nuevaSangre = (GameObject)Instantiate(sangre, transform.position + new Vector3(0, 3.5f, -1), transform.rotation);
			nuevaSangre.name = "sangre";
			meDieron = true;
			vidasYpuntos.puntos = vidasYpuntos.puntos + 40;
			vidasYpuntos.dinero = vidasYpuntos.dinero + 50;
		}
	}

	public virtual void Main()
	{
	}
}
