/*
 * Draws one episode's level map with Unity's immediate-mode GUI and turns button clicks into scene
 * loads. Start reads four per-level completion flags from PlayerPrefs into a progress value of 0,
 * 25, 50, 75 or 100. Every OnGUI pass uses that value to grey out, padlock or refuse levels. The
 * screen runs in three phases picked by presentando and explicaMision: a sliding intro, then a
 * mission text, then the map. Update jumps straight to the map when VengoDesdeNivel is "SI", and
 * it also drives the escala and escalador timers that pulse buttons and slide arrows.
 */
using UnityEngine;

[System.Serializable]
public class MenuDeNiveles : MonoBehaviour {//y esta clase define los botones de campaña cuando se va a los episodios
	
		
	
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	
	public bool explicaMision;
	/// <summary>
	/// Vertical offset added to every intro texture, so the whole intro strip can be moved as one.
	/// </summary>
	public float corrimientoPresentVer;
	
	public string textoEpisodio;
	public string explicacionEpisodio;
	public bool acaNombreMisionesLiberadas;
	public string nombre1DeNivYep;
	public string nombre2DeNivYep;
	public string nombre3DeNivYep;
	public string nombre4DeNivYep;
	public string NextHaciaEpisodio;
	public string EpisAhabilitar;
	public string nivel1;
	public string nivel2;
	public string nivel3;
	public string nivelE;
	public string nivel4;
	/// <summary>
	/// Seconds from 0 to 1.3, looped by Update; the arrows are offset by escalador*100, so they
	/// drift up to 130 units and then snap back.
	/// </summary>
	public float escalador;
	public bool presentando;
	public Texture imagenDinero;
	public Texture imagenBotonNivel;
	public Texture  flechaHorizontal;
	public Texture  candadito;
	public Texture  barraBlanca;
	public Texture  medalla;
	public Texture flechaVertical;
	public Texture imagBotonNivelEsp;
	public Texture soldado;
	public Texture fondoPresenta;
	public Texture soldado1;
	public Texture margenSup;
	public int numeroEspisodio;
	public int porcentajeDeEpisodio;
	public float anchoBoton;
	public float altoBoton;
	public float correSold;
	public float correFondo;
	public bool salirDirectamente;
	public bool cartelLoading;
	public string salirHacia;
	public string irAnivel1;
	public string irAnivel2;
	public string irAnivel3;
	public GUIStyle guiSkin2;

	
	/// <summary>
	/// Button size factor pulsed by Update between 1 and 1.2; signo is its direction, +1 growing
	/// and -1 shrinking.
	/// </summary>
	public float escala;

	public int signo;
	
	public		void Start () {
		// The checks run in level order and later ones overwrite earlier ones, so the highest
		// finished level wins; for example, levels 1 and 3 marked "SI" give 75. With none marked,
		// the value keeps its inspector setting.
		if (PlayerPrefs.GetString(nombre1DeNivYep) == "SI") porcentajeDeEpisodio=25;
		if (PlayerPrefs.GetString(nombre2DeNivYep) == "SI") porcentajeDeEpisodio=50;
		if (PlayerPrefs.GetString(nombre3DeNivYep) == "SI") porcentajeDeEpisodio=75;
		// Only full completion writes "SI" under the key named by EpisAhabilitar.
		if (PlayerPrefs.GetString(nombre4DeNivYep) == "SI") {porcentajeDeEpisodio=100;
		PlayerPrefs.SetString(EpisAhabilitar, "SI");	}
		explicaMision=false;
		// MenuOngui's quit prompt and reward popup leave timeScale at 0, so it is put back to 1
		// here before the scaled timers below are used.
		Time.timeScale=1;
		signo=1;
		escala=1;
		escalador=0;
		presentando=true;
	}
	
	public		void OnGUI () {
		 // All layout below uses a virtual 800x480 canvas that the matrix stretches to the real
		 // screen; 1600x960 gives a scale of 2 on both axes.
		 float scalex = Screen.width / 800.0f;
   float scaley = Screen.height / 480.0f;
   GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (scalex, scaley, 1.0f));

		GUI.skin=menuSkin;
		

		// Screen.width*0 is always 0, so the area shifts only by a fraction of the scale; at scale
		// 2 that is moverX -1 and moverY -0.1.
		float moverX = (Screen.width*0) - (scalex*0.5f);
		float moverY = (Screen.height*0) - (scaley*0.05f);
		GUILayout.BeginArea(new Rect(moverX,moverY,areaWidth,areaHeight));
		
		
		// Both intro phases draw only when VengoDesdeNivel is exactly "NO"; coming back from a
		// level goes straight to the map because Update clears both flags.
		if (PlayerPrefs.GetString("VengoDesdeNivel") == "NO"){
		if (presentando && explicaMision == false){
		// The soldier slides in at 150 units per second until correSold reaches 500, about 3.3 s,
		// ending near x 400. The background moves at 50 per second until 300, about 6 s, ending
		// near x -100. Each test runs before the add, so each can overshoot by one frame's step.
		if(correSold <500)correSold += 150*Time.deltaTime;
		if(correFondo <300)correFondo += 50*Time.deltaTime;
		
		GUI.color = Color.white;
		GUI.Label (new Rect (250, 0, 780, 400), "Episode : " + numeroEspisodio);
		GUI.color = Color.grey;
		GUI.Label (new Rect (10, 40, 780, 400), textoEpisodio);
		
		GUI.color = Color.white;
		GUI.DrawTexture (new Rect (1, 100 + corrimientoPresentVer, margenSup.width*1.1f, margenSup.height), margenSup);
		GUI.DrawTexture (new Rect (-400 + correFondo, 140 + corrimientoPresentVer, fondoPresenta.width*1.5f, fondoPresenta.height), fondoPresenta);
		GUI.DrawTexture (new Rect (900 - correSold , 0+ corrimientoPresentVer, soldado.width*0.9f, soldado.height*0.9f), soldado, ScaleMode.ScaleToFit);
		
		GUI.DrawTexture (new Rect (1,300 + corrimientoPresentVer, margenSup.width*1.1f, margenSup.height), margenSup);
		
		
		// Because escala pulses from 1 to 1.2, the GO button grows and its corner shifts up and
		// left by the same amount.
		if (GUI.Button (new Rect (10 -escala,400 -escala ,anchoBoton*escala, altoBoton*escala), "GO")){ 
			// GO leads to the mission text; GO Now! then clears explicaMision, leaving both flags
			// false, which is the map's condition.
			explicaMision=true;
			sonidoCamara.huboDisparo=true;
			presentando = false;}
		}//fin ifpresentando
		if (presentando == false && explicaMision){
			GUI.Label (new Rect (10, 200, 780, 400), explicacionEpisodio);
			GUI.DrawTexture (new Rect (0, -10,	soldado1.width*1.1f, soldado1.height), soldado1);
			if (GUI.Button (new Rect (400 -escala,400 -escala, anchoBoton*2*escala, altoBoton*escala), "GO Now!")){ 
			explicaMision=false;}
			}//fin ifpresentando ver
		}//fin de VENGO DESDE NIVEL
			// Map phase: bar segment n stays grey while the percentage is at most 25*(n-1), so 50
			// lights the first two segments and leaves two grey.
			if(presentando == false && explicaMision == false){
		if (porcentajeDeEpisodio == 0) GUI.color = Color.grey; else GUI.color= Color.white;
		GUI.Label (new Rect (535,45, 500, 100), porcentajeDeEpisodio + "%");
		GUI.DrawTexture (new Rect (250, 50, barraBlanca.width, barraBlanca.height), barraBlanca, ScaleMode.ScaleToFit);  
		
			if (porcentajeDeEpisodio <= 25) GUI.color = Color.grey; else GUI.color= Color.white;
		GUI.DrawTexture (new Rect (320, 50, barraBlanca.width, barraBlanca.height), barraBlanca, ScaleMode.ScaleToFit); 
		
			if (porcentajeDeEpisodio <= 50) GUI.color = Color.grey; else GUI.color= Color.white;
		GUI.DrawTexture (new Rect (390, 50, barraBlanca.width, barraBlanca.height), barraBlanca, ScaleMode.ScaleToFit);
		
			if (porcentajeDeEpisodio <= 75) GUI.color = Color.grey; else GUI.color= Color.white;
		GUI.DrawTexture (new Rect (460, 50, barraBlanca.width, barraBlanca.height), barraBlanca, ScaleMode.ScaleToFit);

		// The top-right padlock shows until the episode reaches 100, and NEXT ignores clicks below
		// that.
		if (porcentajeDeEpisodio != 100){
		GUI.color = Color.grey;
		GUI.DrawTexture (new Rect (750, 10, candadito.width*0.7f, candadito.height*0.7f), candadito, ScaleMode.ScaleToFit);}else GUI.color= Color.white;
		
		if(GUI.Button (new Rect (600, 0, anchoBoton, altoBoton), "NEXT") ) {
				if (porcentajeDeEpisodio == 100){
						// Resetting VengoDesdeNivel to "NO" makes the next episode's screen open
						// with its intro.
						PlayerPrefs.SetString("VengoDesdeNivel", "NO");
						Application.LoadLevel(NextHaciaEpisodio);
						sonidoCamara.huboDisparo = true;
						}} //fin NEXT option
		GUI.color= Color.white;
		if(GUI.Button (new Rect (600, 420, anchoBoton, altoBoton), "Back")) {
		sonidoCamara.huboDisparo= true;
			Application.LoadLevel(salirHacia);}//fin BACK option
		if(GUI.Button (new Rect (25, 420, anchoBoton, altoBoton), "Armory") ){
				Application.LoadLevel("Armeria");
				sonidoCamara.huboDisparo = true;
				}//fin Armory option

		GUI.Label (new Rect (100,5, 600, 100), "- E P I S O D E - " + numeroEspisodio.ToString() +" -");
		GUI.Label (new Rect (350,430, 500, 100), PlayerPrefs.GetInt("dinero").ToString());
		GUI.DrawTexture (new Rect (270,410, imagenDinero.width*0.5f, imagenDinero.height*0.5f), imagenDinero,ScaleMode.ScaleToFit);
		GUI.Label (new Rect (520,430, 500, 100), PlayerPrefs.GetInt("medallas").ToString());
		GUI.DrawTexture (new Rect (450,400, medalla.width*0.3f, medalla.height*0.3f), medalla,ScaleMode.ScaleToFit);
		

		
		//generador de botones//////

		GUI.DrawTexture (new Rect (140 + escalador*100, 150, flechaHorizontal.width*0.5f, flechaHorizontal.height*0.5f), flechaHorizontal,ScaleMode.ScaleToFit);
		// Level 1 is always open. For the others, GUI.Button runs before the percentage test, so a
		// locked button still draws and takes the click but loads nothing. Level 2 needs 25,
		// levels 3 and E need 50, and level 4 needs 75.
		if (GUI.Button (new Rect (50, 100,imagenBotonNivel.width, imagenBotonNivel.height),imagenBotonNivel, GUIStyle.none)) {
		Application.LoadLevel(nivel1);
					
					}//fin botoncito NIVEL
		// The colour turns grey before each locked button and back to white before its padlock, so
		// the padlock draws in full colour on top.
		if (porcentajeDeEpisodio <= 24) GUI.color = Color.grey; else GUI.color= Color.white;
		GUI.DrawTexture (new Rect (320 + escalador*100,150, flechaHorizontal.width*0.5f, flechaHorizontal.height*0.5f), flechaHorizontal,ScaleMode.ScaleToFit);	
		if (GUI.Button (new Rect (250, 100,imagenBotonNivel.width, imagenBotonNivel.height), imagenBotonNivel, GUIStyle.none)&& porcentajeDeEpisodio > 24){
		Application.LoadLevel(nivel2);
					
					}//fin botoncito NIVEL
		GUI.color= Color.white;
		if (porcentajeDeEpisodio <= 24)GUI.DrawTexture (new Rect (250, 100,candadito.width*0.7f, candadito.height*0.7f), candadito,ScaleMode.ScaleToFit);
		
		if (porcentajeDeEpisodio <= 49) GUI.color = Color.grey; else GUI.color= Color.white;
		GUI.DrawTexture (new Rect (520 + escalador*100,150, flechaHorizontal.width*0.5f, flechaHorizontal.height*0.5f), flechaHorizontal,ScaleMode.ScaleToFit);	
		
		// The vertical arrow toward the special level moves down with escalador instead of
		// sideways.
		GUI.DrawTexture (new Rect (500,150 + escalador*100, flechaVertical.width*0.5f, flechaVertical.height*0.5f), flechaVertical,ScaleMode.ScaleToFit);
		if (GUI.Button (new Rect (450, 100,imagenBotonNivel.width, imagenBotonNivel.height), imagenBotonNivel, GUIStyle.none)&& porcentajeDeEpisodio > 49){
		Application.LoadLevel(nivel3);
		
					}//fin botoncito NIVEL
		GUI.color= Color.white;
		if (porcentajeDeEpisodio <= 49)GUI.DrawTexture (new Rect (450, 100,candadito.width*0.7f, candadito.height*0.7f), candadito,ScaleMode.ScaleToFit);
		
		if (porcentajeDeEpisodio <= 49) GUI.color = Color.grey; else GUI.color= Color.white;
		
		if (GUI.Button (new Rect (450, 250,imagBotonNivelEsp.width, imagBotonNivelEsp.height), imagBotonNivelEsp, GUIStyle.none)&& porcentajeDeEpisodio > 49){
		Application.LoadLevel(nivelE);
					}//fin botoncito NIVEL
		GUI.color= Color.white;
		if (porcentajeDeEpisodio <= 49)GUI.DrawTexture (new Rect (450, 250,candadito.width*0.7f, candadito.height*0.7f), candadito,ScaleMode.ScaleToFit);
		
		if (porcentajeDeEpisodio <= 74) GUI.color = Color.grey; else GUI.color= Color.white;
		if (GUI.Button (new Rect (650, 100,imagenBotonNivel.width, imagenBotonNivel.height), imagenBotonNivel, GUIStyle.none)&& porcentajeDeEpisodio > 74){
		Application.LoadLevel(nivel4);
					}//fin botoncito NIVEL
		GUI.color= Color.white;
		if (porcentajeDeEpisodio <= 74)GUI.DrawTexture (new Rect (650, 100,candadito.width*0.7f, candadito.height*0.7f), candadito,ScaleMode.ScaleToFit);
		}//fin de if PRESENTANDO
		
		if (cartelLoading)GUI.Label (new Rect (230,425, 700, 70), "loading... please wait");
		GUILayout.EndArea();
	}//FIN DE GUI.
	
	public		void Update () {
	// This runs every frame, so after a return from a level it overrides the presentando=true that
	// Start set.
	if (PlayerPrefs.GetString("VengoDesdeNivel") == "SI"){
		presentando=false;
		explicaMision=false;
		}		
	// escala moves 0.3 per second and turns around above 1.2 or below 1, so one sweep takes about
	// 0.67 s.
	escala+=0.3f*signo*Time.deltaTime;
	if(escala>1.2f)signo=-1;
	if(escala<1)signo=1;
	
	escalador+= Time.deltaTime;
	if (escalador>1.3f)escalador=0;
	
	// Escape quits the app when salirDirectamente is set; otherwise it loads salirHacia, the same
	// scene Back loads.
	if (Input.GetKeyDown(KeyCode.Escape))
		if(salirDirectamente)Application.Quit(); else
		Application.LoadLevel(salirHacia);
	}//fin de Update
}
