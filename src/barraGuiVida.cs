/*
 * Draws a labelled bar with an icon each frame through immediate-mode GUI, laid out in an 800 by
 * 480 space scaled to the screen. Update copies a static value from vidasYpuntos into cantVida,
 * and OnGUI sizes the filled part from it.
 */
using UnityEngine;
using System;

[Serializable]
public class barraGuiVida:MonoBehaviour{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public static float recibCantVidas;
	public bool soyTiempo;
	public float hubicacionHorizBarra;
	public float hubicacionVertBarra;
	public float anchoBarra;
	public float largobarra;
	public float cantVida;
	public float anchoBordeBarra;
	public Texture TexturaAbajo;
	public Texture TexturaArriba;
	public Texture TexturaBorde;
	public Texture tipito;

	public bool soyAgua;
	public bool soyVidas;

	public string titulo;

	public void OnGUI(){

		// At 1600 by 960 both scales are 2, so a rect given at x 100 lands at pixel 200.
		float scaleX = Screen.width / 800f;
		float scaleY = Screen.height / 480f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scaleX, scaleY, 1)); 
		GUI.skin = menuSkin;
		float posX = Screen.width * 0 - scaleX * 0.5f;
		float posY = Screen.height * 0 - scaleY * 0.05f;
		GUILayout.BeginArea (new Rect (posX, posY ,areaWidth,areaHeight));

		GUI.DrawTexture(new Rect( hubicacionHorizBarra,hubicacionVertBarra, largobarra*2, anchoBarra*2),TexturaAbajo);
		// Both layers are drawn at double their stored size, so the fill covers the background
		// fully when cantVida equals largobarra.
		GUI.DrawTexture(new Rect( hubicacionHorizBarra,hubicacionVertBarra, cantVida*2, anchoBarra*2),TexturaArriba);
		
		GUI.DrawTexture(new Rect(  hubicacionHorizBarra - 20,hubicacionVertBarra+10, 30,30),tipito);
		GUI.Label (new Rect (hubicacionHorizBarra+10, hubicacionVertBarra +15, 400, 100), titulo);

		GUILayout.EndArea();
		
	}

	public void Update(){
		if (soyAgua)
			cantVida = vidasYpuntos.agua;
		// If both flags are set, vidas wins because it is assigned last.
		if (soyVidas)
						cantVida = vidasYpuntos.vidas;
	}

}
