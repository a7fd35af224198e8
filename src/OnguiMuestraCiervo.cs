/*
 * Shows a deer briefing screen whose title and table values come as-is from inspector strings:
 * name, intelligence, smell, eyesight, reward, score, aggressiveness and hunter ability. OnGUI
 * scales an 800x480 layout to the screen and draws two label columns. Its GO! button loads
 * irAnivel and its Back button loads volverA. Start sets time to normal speed and fixes irAnivel
 * to WARnivel1, so GO! leads to that scene whatever the inspector holds.
 */
using UnityEngine;
using System;

[Serializable]
public class OnguiMuestraCiervo : MonoBehaviour
{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	[NonSerialized]
	public static float recibCantVidas;
	public string titulo;
	public float hubicacionHorizTitulo;
	public float hubicacionVTitulo;
	public Texture texturaLinea;
	public string textoEpisodio;
	public string nombre;
	public string inteligencia;
	public string olfato;
	public string vista;
	public string agresividad;
	public string velocidad;
	public string puntos;
	public string recompensa;
	public string irAnivel;
	public string volverA;
	public string habilidad;

	// Use this for initialization
	public virtual void Start()
	{
		Time.timeScale = 1;
		// Overwrites any inspector value, so GO! always loads WARnivel1.
		irAnivel = "WARnivel1";
	}

	public virtual void OnGUI()
	{
		float wGuia = Screen.width / 800.0f;
		// Scale factors come from the 800x480 design size; on a 960x576 screen both are 1.2.
		float hGuia = Screen.height / 480.0f;
		//Do matrix magic!
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(wGuia, hGuia, 1.0f));
		//Configure GUISkin
		GUI.skin = menuSkin;
		//Create layout area for elements
		//Centered --> (-1)  Left and Bottom --> (0)
		float areaLeft = (Screen.width * 0 - wGuia * 0.5f);
		float areaBottom = (Screen.height * 0 - hGuia * 0.05f);
		GUILayout.BeginArea(new Rect(areaLeft, areaBottom, areaWidth, areaHeight));
		//Instructions Label
		GUI.color = Color.yellow;
		GUI.Label(new Rect(hubicacionHorizTitulo, hubicacionVTitulo, 350, 100), titulo);


		// Both buttons set sonidoCamara.huboDisparo, then load a scene by name.
		if (GUI.Button(new Rect(0, 5, 100, 50), "GO!"))
		{
			sonidoCamara.huboDisparo = true;
			Application.LoadLevel(irAnivel);

		}

		if (GUI.Button(new Rect(700, 5, 100, 50), "Back"))
		{
			sonidoCamara.huboDisparo = true;
			Application.LoadLevel(volverA);

		}
		//ARMAR TABLA		
		GUI.color = Color.yellow;
		// Left-column rows sit 80 units apart, with each value 30 below its caption; with
		// hubicacionVTitulo at 20, NAME is at y 100, its value at 130, and Intelligence at 180.
		GUI.Label(new Rect(10, hubicacionVTitulo + 80, 350, 100), "NAME:");
		GUI.color = Color.white;
		GUI.Label(new Rect(10, hubicacionVTitulo + 80 + 30, 350, 100), nombre);
		GUI.color = Color.yellow;
		GUI.Label(new Rect(10, hubicacionVTitulo + 80 + 80, 350, 100), "Intelligence:");
		GUI.color = Color.white;
		GUI.Label(new Rect(10, hubicacionVTitulo + 80 + 80 + 30, 350, 100), inteligencia);
		GUI.color = Color.yellow;
		GUI.Label(new Rect(10, hubicacionVTitulo + 80 + 80 + 80, 350, 100), "Smell:");
		GUI.color = Color.white;
		GUI.Label(new Rect(10, hubicacionVTitulo + 80 + 80 + 30 + 80, 350, 100), olfato);
		GUI.color = Color.yellow;
		GUI.Label(new Rect(10, hubicacionVTitulo + 80 + 80 + 80 + 80, 350, 100), "eyesight:");
		GUI.color = Color.white;
		GUI.Label(new Rect(10, hubicacionVTitulo + 80 + 80 + 30 + 80 + 80, 350, 100), vista);

		GUI.color = Color.yellow;
		// The right column keeps the same vertical spacing at x positions set per label, and shows
		// inteligencia a second time.
		GUI.Label(new Rect(675, hubicacionVTitulo + 80, 350, 100), "REWARD:");
		GUI.color = Color.white;
		GUI.Label(new Rect(690, hubicacionVTitulo + 80 + 30, 350, 100), recompensa);
		GUI.color = Color.yellow;
		GUI.Label(new Rect(600, hubicacionVTitulo + 80 + 80, 350, 100), "Inteligence:");
		GUI.color = Color.white;
		GUI.Label(new Rect(600 + 130, hubicacionVTitulo + 80 + 30 + 80, 350, 100), inteligencia);
		GUI.color = Color.yellow;
		GUI.Label(new Rect(600 + 100, hubicacionVTitulo + 80 + 80 + 80, 350, 100), "Score:");
		GUI.color = Color.white;
		GUI.Label(new Rect(600 + 150, hubicacionVTitulo + 80 + 30 + 80 + 80, 350, 100), puntos);
		GUI.color = Color.yellow;
		GUI.Label(new Rect(600 - 70, hubicacionVTitulo + 80 + 80 + 80 + 80, 350, 100), "aggressiveness:");
		GUI.color = Color.white;
		GUI.Label(new Rect(600 + 150, hubicacionVTitulo + 80 + 30 + 80 + 80 + 80, 350, 100), agresividad);

		GUI.color = Color.yellow;
		// The hunter ability line is placed relative to the title, 430 units below it.
		GUI.Label(new Rect(hubicacionHorizTitulo - 60, hubicacionVTitulo + 430, 350, 100), "+ HUNTER ABILITY:");
		GUI.color = Color.white;
		GUI.Label(new Rect(hubicacionHorizTitulo + 250, hubicacionVTitulo + 430, 350, 100), habilidad);

		GUI.color = Color.yellow;

		//Finish layout area
		GUILayout.EndArea();
	}

	// Update is called once per frame
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
