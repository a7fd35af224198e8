/*
 * Runs a weapon shop stored in PlayerPrefs: money is kept under "dinero", ownership under
 * "arma<N>Comprada", and ammo counts under one "balas..." key per weapon. A weapon counts as owned
 * only when its ownership value is "SI". The static armaNumero selects one of six weapons. Update
 * wraps that number and copies the weapon's name, prices and stat strings into the public fields.
 * OnGUI draws those fields and handles the BUY, NEXT, BUY WEAPON and BACK buttons, so the stats
 * shown after NEXT refresh on the following Update. Purchases write straight to PlayerPrefs, so
 * they persist across scenes and runs.
 */
using UnityEngine;
using System;

[Serializable]
public class ArmeriaONGUI : MonoBehaviour
{
	public bool ACTIVODEBUG;
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public int numArmaLocal;
	public float efecto;
	public Texture candadito;
	public Texture cambioArma;
	public Texture dinero;
	public Texture balaVector;
	public Texture tilde;
	public bool granada;

	/// <summary>
	/// Static, so every instance and every later scene in the session shares one selection; Start
	/// puts it back to 1, and Update turns 7 back into 1.
	/// </summary>
	[NonSerialized]
	public static int armaNumero;
	public float distanciaBotones;
	public string NombreArma;
	public int costoArma;
	public string poder;
	public int cantMunision;
	public string presicion;
	public string tiempoCarg;
	public int costoMunicionArma;
	public string velocidad;
	public string volverA;
	public bool rifleSniper;
	public bool ametralla;
	public bool pistola;
	public bool bazoka;
	public bool binocular;

	// Use this for initialization
	public virtual void Start()
	{
		// Weapons 1 and 5 are marked owned on every start, so the G-18 and the NIT-64 never need
		// buying.
		PlayerPrefs.SetString("arma5Comprada", "SI");
		PlayerPrefs.SetString("arma1Comprada", "SI");
		armaNumero = 1;

		// Debug mode resets progress: all ammo to zero, money to 10000, and weapons 2, 3, 4 and 6
		// unowned, since any value other than "SI" counts as not bought.
		if (ACTIVODEBUG)
		{
			PlayerPrefs.SetInt("balasPistola", 0);

			PlayerPrefs.SetInt("balasAmetralladora", 0);

			PlayerPrefs.SetInt("balasRifle", 0);

			PlayerPrefs.SetInt("balasBazoka", 0);

			PlayerPrefs.SetInt("balasGranada", 0);

			PlayerPrefs.SetInt("dinero", 10000);

			PlayerPrefs.SetString("arma2Comprada", "dd");

			PlayerPrefs.SetString("arma3Comprada", "dd");

			PlayerPrefs.SetString("arma4Comprada", "dd");

			PlayerPrefs.SetString("arma6Comprada", "dd");
		}


		// Normal time speed matters because the efecto animation in Update scales by
		// Time.deltaTime.
		Time.timeScale = 1.0f;
	}

	public virtual void OnGUI()
	{
		//Set a dimensions of a virtual desktop area
		//iPhone4,5-->(480*320)
		//iPad-->(1024*768)
		float wGuia = Screen.width / 800.0f;
		// Together with the width factor, this maps an 800x480 design space onto the screen; on a
		// 1600x960 screen both factors are 2, so a Rect at (600,420) lands at (1200,840).
		float hGuia = Screen.height / 480.0f;
		//Do matrix magic!
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(wGuia, hGuia, 1.0f));
		//Configure GUISkin
		GUI.skin = menuSkin;
		//Create layout area for elements
		//Centered --> (-1)  Left and Bottom --> (0)
		float areaLeft = (Screen.width * 0 - wGuia * 0.5f);
		// Both offsets are small negatives (half the width factor and a twentieth of the height
		// factor), so the area starts just above and left of the origin.
		float areaBottom = (Screen.height * 0 - hGuia * 0.05f);
		GUILayout.BeginArea(new Rect(areaLeft, areaBottom, areaWidth, areaHeight));
		//Instructions Label
		GUI.Label(new Rect(5, 5, 500, 100), "A R M O R Y  S T O R E");
		GUI.DrawTexture(new Rect(500, 10, 40, 40), dinero);
		GUI.Label(new Rect(550, 10, 400, 100), "$ " + PlayerPrefs.GetInt("dinero").ToString());
		GUI.DrawTexture(new Rect(650, distanciaBotones * 5, 60, 60), balaVector);

		// Shows the stored round count of the selected weapon; weapon 6 has no ammo key, so no
		// count is drawn for it.
		if (armaNumero == 1)
		{
			GUI.Label(new Rect(680, distanciaBotones * 6, 300, 60), "" + PlayerPrefs.GetInt("balasPistola").ToString());
		}

		if (armaNumero == 2)
		{
			GUI.Label(new Rect(680, distanciaBotones * 6, 300, 60), "" + PlayerPrefs.GetInt("balasAmetralladora").ToString());
		}

		if (armaNumero == 3)
		{
			GUI.Label(new Rect(680, distanciaBotones * 6, 300, 60), "" + PlayerPrefs.GetInt("balasRifle").ToString());
		}

		if (armaNumero == 4)
		{
			GUI.Label(new Rect(680, distanciaBotones * 6, 300, 60), "" + PlayerPrefs.GetInt("balasBazoka").ToString());
		}

		if (armaNumero == 5)
		{
			GUI.Label(new Rect(680, distanciaBotones * 6, 300, 60), "" + PlayerPrefs.GetInt("balasGranada").ToString());
		}
		GUI.color = Color.yellow;
		// Captions are greyed only when the weapon is both unaffordable and unowned; an owned
		// weapon stays yellow whatever the balance.
		if (costoArma > PlayerPrefs.GetInt("dinero") && PlayerPrefs.GetString("arma" + armaNumero + "Comprada") != "SI")
		{
			GUI.color = Color.grey;
		}
		else
		{
			GUI.color = Color.yellow;
		}
		GUI.Label(new Rect(5, 75, 500, 100), "NAME: ");
		GUI.Label(new Rect(5, 75 + distanciaBotones, 500, 100), "SPEED: ");
		GUI.Label(new Rect(5, 75 + distanciaBotones * 2, 500, 100), "COST: $ ");
		GUI.Label(new Rect(5, 75 + distanciaBotones * 3, 500, 100), "DAMAGE: ");
		GUI.Label(new Rect(5, 75 + distanciaBotones * 4, 500, 100), "ACCURACY: ");
		GUI.Label(new Rect(5, 75 + distanciaBotones * 5, 500, 100), "RELOAD TIME: ");
		GUI.Label(new Rect(5, 75 + distanciaBotones * 6, 500, 100), "Cost of ammunition x" + cantMunision + " : $ ");
		if (costoArma > PlayerPrefs.GetInt("dinero") && PlayerPrefs.GetString("arma" + armaNumero + "Comprada") != "SI")
		{
			GUI.color = Color.grey;
		}
		else
		{
			GUI.color = Color.white;
		}
		GUI.Label(new Rect(125, 75, 500, 100), NombreArma);
		GUI.Label(new Rect(125, 75 + distanciaBotones, 500, 100), velocidad);
		GUI.Label(new Rect(125, 75 + distanciaBotones * 2, 500, 100), "$" + costoArma);
		GUI.Label(new Rect(125, 75 + distanciaBotones * 3, 500, 100), poder);
		GUI.Label(new Rect(185, 75 + distanciaBotones * 4, 500, 100), presicion);
		GUI.Label(new Rect(205, 75 + distanciaBotones * 5, 500, 100), tiempoCarg);
		GUI.Label(new Rect(385, 75 + distanciaBotones * 6, 500, 100), costoMunicionArma.ToString());
		// efecto cycles from 0 to 180 in Update, so the arrow slides up to 180 units right and 18
		// units up before jumping back.
		GUI.Label(new Rect(415 + efecto, 75 + distanciaBotones * 6 - efecto * 0.1f, 500, 100), ">>");

		// The ammo button is live whenever money covers one pack and the binocular is not
		// selected; ownership is checked only after the click.
		if (PlayerPrefs.GetInt("dinero") >= costoMunicionArma && armaNumero != 6)
		{
			if (GUI.Button(new Rect(600, 75 + distanciaBotones * 5, 200, 40), "BUY"))
			{
				// Each branch adds one pack and charges its price only if the weapon is owned; for
				// the G-18 with 120 money, one click gives +20 balasPistola and leaves 70.
				if (armaNumero == 1 && PlayerPrefs.GetString("arma" + armaNumero + "Comprada") == "SI")
				{
					PlayerPrefs.SetInt("balasPistola", PlayerPrefs.GetInt("balasPistola") + cantMunision);
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - costoMunicionArma);
				}

				if (armaNumero == 2 && PlayerPrefs.GetString("arma" + armaNumero + "Comprada") == "SI")
				{
					PlayerPrefs.SetInt("balasAmetralladora", PlayerPrefs.GetInt("balasAmetralladora") + cantMunision);
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - costoMunicionArma);
				}

				if (armaNumero == 3 && PlayerPrefs.GetString("arma" + armaNumero + "Comprada") == "SI")
				{
					PlayerPrefs.SetInt("balasRifle", PlayerPrefs.GetInt("balasRifle") + cantMunision);
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - costoMunicionArma);
				}

				if (armaNumero == 4 && PlayerPrefs.GetString("arma" + armaNumero + "Comprada") == "SI")
				{
					PlayerPrefs.SetInt("balasBazoka", PlayerPrefs.GetInt("balasBazoka") + cantMunision);
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - costoMunicionArma);
				}

				if (armaNumero == 5 && PlayerPrefs.GetString("arma" + armaNumero + "Comprada") == "SI")
				{
					PlayerPrefs.SetInt("balasGranada", PlayerPrefs.GetInt("balasGranada") + cantMunision);
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - costoMunicionArma);
				}
				// This flag is set on every click, including a click that bought nothing because
				// the weapon was unowned.
				sonidoCamara.huboDisparo = true;


			}
		}
		else
		{
			GUI.color = Color.grey;
			// Drawn greyed out with an empty handler, so the button keeps its place but does
			// nothing.
			if (GUI.Button(new Rect(600, 75 + distanciaBotones * 5, 200, 40), "BUY"))
			{
			}

		}

		// The padlock appears under the same condition that greys the text: unaffordable and not
		// yet owned.
		if (costoArma > PlayerPrefs.GetInt("dinero") && PlayerPrefs.GetString("arma" + armaNumero + "Comprada") != "SI")
		{
			GUI.color = Color.white;
			GUI.DrawTexture(new Rect(400, 200, 100, 100), candadito);
		}

		GUI.color = Color.white;
		// Only increments; the next Update turns 7 into 1 and refreshes the stats, so the cycle
		// runs 1 to 6 and back to 1, and huboSwich is raised on each press.
		if (GUI.Button(new Rect(350, 420, 200, 40), "< NEXT >"))
		{
			armaNumero += 1;
			sonidoCamara.huboSwich = true;

		}

		// Buying needs the price within the balance and no earlier purchase; it marks the weapon
		// "SI" and deducts costoArma, so the M-16 at 60 takes 200 down to 140.
		if (costoArma <= PlayerPrefs.GetInt("dinero") && PlayerPrefs.GetString("arma" + armaNumero + "Comprada") != "SI")
		{
			if (GUI.Button(new Rect(20, 420, 290, 40), "BUY WEAPON"))
			{
				sonidoCamara.huboDisparo = true;
				PlayerPrefs.SetString("arma" + armaNumero + "Comprada", "SI");
				PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - costoArma);
			}

		}
		else
		{
			GUI.color = Color.grey;
			if (GUI.Button(new Rect(20, 420, 290, 40), "(X) BUY WEAPON"))
			{

			}

		}

		GUI.color = Color.white;
		// Loads the scene whose name is held in volverA.
		if (GUI.Button(new Rect(680, 420, 100, 40), "BACK"))
			Application.LoadLevel(volverA);


		// A check mark is drawn for owned weapons, whether bought or granted in Start.
		if (PlayerPrefs.GetString("arma" + armaNumero + "Comprada") == "SI")
			GUI.DrawTexture(new Rect(600, 150, 60, 60), tilde);
		//Finish layout area
		GUILayout.EndArea();
	}

	/// <summary>
	/// Advances the arrow animation, wraps the selection, then rebuilds the displayed stats from
	/// armaNumero, using the boolean flags to route each number to one stat block.
	/// </summary>
	public virtual void Update()
	{
		efecto = efecto + 100 * Time.deltaTime;
		// At 100 units per second the arrow restarts about every 1.8 seconds.
		if (!(efecto <= 180))
		{
			efecto = 0;
		}

		if (armaNumero > 6)
		{
			armaNumero = 1;
		}

		if (armaNumero == 1)
		{
			rifleSniper = false;
			ametralla = false;
			pistola = true;
			bazoka = false;
			granada = false;
			binocular = false;
		}

		if (armaNumero == 2)
		{
			rifleSniper = false;
			ametralla = true;
			pistola = false;
			bazoka = false;
			granada = false;
			binocular = false;
		}

		if (armaNumero == 3)
		{
			rifleSniper = true;
			ametralla = false;
			pistola = false;
			bazoka = false;
			granada = false;
			binocular = false;
		}

		if (armaNumero == 4)
		{
			rifleSniper = false;
			ametralla = false;
			pistola = false;
			bazoka = true;
			granada = false;
			binocular = false;
		}

		if (armaNumero == 5)
		{
			rifleSniper = false;
			ametralla = false;
			pistola = false;
			bazoka = false;
			granada = true;
			binocular = false;
		}

		// Both granada and binocular are set here; the binocular block runs last and overwrites
		// the NIT-64 values, so weapon 6 shows BINOCULAR at 600 with no ammo.
		if (armaNumero == 6)
		{
			rifleSniper = false;
			ametralla = false;
			pistola = false;
			bazoka = false;
			granada = true;
			binocular = true;
		}


		// cantMunision is the number of rounds per pack and costoMunicionArma is that pack's
		// price.
		if (rifleSniper)
		{
			NombreArma = "Sniper Angel";
			costoArma = 150;
			poder = "80%";
			presicion = "98%";
			tiempoCarg = "5 seg";
			costoMunicionArma = 100;
			cantMunision = 5;
			velocidad = "20%";
		}

		if (ametralla)
		{
			NombreArma = "M-16";
			costoArma = 60;
			poder = "65%";
			presicion = "40%";
			tiempoCarg = "1 seg";
			costoMunicionArma = 100;
			cantMunision = 15;
			velocidad = "75%";
		}

		if (pistola)
		{
			NombreArma = "G-18";
			costoArma = 0;
			poder = "40%";
			presicion = "25%";
			tiempoCarg = "2 seg";
			costoMunicionArma = 50;
			cantMunision = 20;
			velocidad = "38%";
		}

		if (bazoka)
		{
			NombreArma = "AT-4";
			costoArma = 1500;
			poder = "120%";
			presicion = "5 %";
			tiempoCarg = "5 seg";
			costoMunicionArma = 100;
			cantMunision = 1;
			velocidad = "20%";
		}
		if (granada)
		{
			NombreArma = "NIT-64";
			costoArma = 700;
			poder = "120%";
			presicion = "0 %";
			tiempoCarg = "4 seg";
			costoMunicionArma = 700;
			cantMunision = 1;
			velocidad = "10%";
		}

		if (binocular)
		{
			NombreArma = "BINOCULAR";
			costoArma = 600;
			poder = "-";
			presicion = "-";
			tiempoCarg = "2 seg";
			costoMunicionArma = 0;
			cantMunision = 0;
			velocidad = "-";
		}
		// Mirrors the static selection into an instance field.
		numArmaLocal = armaNumero;
	}

	public virtual void Main()
	{
	}

	public ArmeriaONGUI()
	{
	}
}
