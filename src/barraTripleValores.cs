/*
 * Draws a stats panel with three fill bars and a money label, laid out in an 800 by 480 space
 * scaled to the screen, but only while the static mostrarBarra is true, so other code can toggle
 * it. Update reads three PlayerPrefs integers each frame and adds fixed offsets. OnGUI draws the
 * background, then the three fills, then TexturaArriba over them at the same rect.
 */
using UnityEngine;
using System;

[Serializable]
public class barraTripleValores:MonoBehaviour{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public static float recibCantVidas;
	
	public static bool mostrarBarra;
	public float hubicacionHorizBarra;
	public float hubicacionVertBarra;
	public float anchoBarra;
	public float largobarra;
	public float valorBarra1;
	public float valorBarra2;
	public float valorBarra3;
	public static float valorBarra1Publico;
	public static float valorBarra2Publico;
	public static float valorBarra3Publico;
	public float anchoBordeBarra;
	public Texture TexturaAbajo;
	public Texture TexturaArriba;
	public Texture TexturaCarga1;
	public Texture tipito;
	public string titulo;
	

	public void OnGUI(){
		
		float scaleX = Screen.width / 800f;
		float scaleY = Screen.height / 480f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scaleX, scaleY, 1)); 
		GUI.skin = menuSkin;
		float posX = Screen.width * 0 - scaleX * 0.5f;
		float posY = Screen.height * 0 - scaleY * 0.05f;
		GUILayout.BeginArea (new Rect (posX, posY ,areaWidth,areaHeight));

		// Yellow tints the labels and bar textures until it is reset to white just before the
		// money label.
		GUI.color = Color.yellow;

		if (mostrarBarra){
		
		GUI.DrawTexture(new Rect( hubicacionHorizBarra,hubicacionVertBarra, largobarra, anchoBarra),TexturaAbajo);
		GUI.Label (new Rect (hubicacionHorizBarra-132, hubicacionVertBarra +8, 350, 100), "Ability:");
		// Fill width is a third of the stored value: habilidad 40 gives 150, so the bar is 49.5
		// units wide.
		GUI.DrawTexture(new Rect( hubicacionHorizBarra,hubicacionVertBarra+8, valorBarra1*0.33f, anchoBarra*0.33f),TexturaCarga1);
		GUI.Label (new Rect (hubicacionHorizBarra-190, hubicacionVertBarra +45, 350, 100), "Experience:");
		GUI.DrawTexture(new Rect( hubicacionHorizBarra,hubicacionVertBarra+42, valorBarra2*0.33f, anchoBarra*0.33f),TexturaCarga1);
		GUI.Label (new Rect (hubicacionHorizBarra-170, hubicacionVertBarra +80, 350, 100), "Equipment:");
		GUI.DrawTexture(new Rect( hubicacionHorizBarra,hubicacionVertBarra+80, valorBarra3*0.33f, anchoBarra*0.33f),TexturaCarga1);
		
		GUI.DrawTexture(new Rect( hubicacionHorizBarra,hubicacionVertBarra, largobarra, anchoBarra),TexturaArriba);
		GUI.Label (new Rect (hubicacionHorizBarra+5, hubicacionVertBarra-20, 350, 100), "Hunter Values");
		
		GUI.color = Color.white;
		GUI.Label (new Rect ( 5, 440, 400, 100), "Money: $ "+PlayerPrefs.GetInt("dinero"));
		}
		GUILayout.EndArea();
		
	}
	
	public void Update(){
		// A missing key reads as 0, so the first bar still draws 110 times 0.33, or 36.3 units
		// wide.
		valorBarra1 = PlayerPrefs.GetInt("habilidad")+110;
		valorBarra2 = PlayerPrefs.GetInt("experiencia")+125;
		valorBarra3 = PlayerPrefs.GetInt("equipamiento")+125;
	}

}
