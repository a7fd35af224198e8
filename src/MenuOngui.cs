/*
 * Runs either the main menu or the campaign episode list, chosen by MENUepisodios. In main-menu
 * mode, Update opens a reward popup 1.5 s in unless MostroRecompensa is "SI", and pauses time
 * until a reward is claimed. The reward cycles through four kinds driven by numeroRecompensa. Quit
 * asks for confirmation, also with time paused. In episode mode, episodes 2 and 3 open only when
 * their PlayerPrefs keys read "SI", and each episode button sets VengoDesdeNivel to "NO" before
 * loading.
 */
using UnityEngine;

[System.Serializable]
public class MenuOngui : MonoBehaviour {
	
		
	
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	
	public string IRepisodio1;
	public string IRepisodio2;
	public string IRepisodio3;
	public Texture  fondoMadera;
	public bool preguntoSalir;
	
	public float contador1;
	public Texture fondoMenu;
	public Texture botonRegalo1;
	
	public Texture botonRegalo2;
	public Texture botonRegalo3;
	public Texture botonRegalo4;
	public Texture fondoNegrito;
	public bool  MENUepisodios;
	public bool  presentar;
	public Texture imagenPresentacion;
	public Texture fondoRegalador;
	/// <summary>
	/// Seconds since the scene opened, used to time the popup; it is parked at 10 once the popup
	/// fires.
	/// </summary>
	public float contadorR;
	public bool boqueadorBotones;
	public bool habilitoContador;
	public bool regaladorhabilitado;
	public float contador;
	public float anchoBoton;
	public float altoBoton;
	public string nivelToRetry;
	public string IrAmasGames;
	public string salirHacia;
	public bool salirDirectamente;
	
	public float corrimientoHor;
	
	// Use this for initialization
	 public		void Start () {
	 	// Once the reward is recorded as shown, the popup stays off for this scene.
	 	if (PlayerPrefs.GetString("MostroRecompensa") == "SI"){regaladorhabilitado=false;}
	 	if (MENUepisodios) {sonidoCamara.huboMuerte = true;}
		contador=0;
	}
	
	 public		void OnGUI () {
		 float scalex = Screen.width / 800.0f;
   float scaley = Screen.height / 480.0f;
   GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (scalex, scaley, 1.0f));

		GUI.skin=menuSkin;
		float moverX = (Screen.width*0) - (scalex*0.5f);
		float moverY = (Screen.height*0) - (scaley*0.05f);
		GUILayout.BeginArea(new Rect(moverX,moverY,areaWidth,areaHeight));
		if (MENUepisodios == false){
			// The else below pairs with this if, so the menu buttons stay hidden while the popup
			// is enabled.
			if (regaladorhabilitado){
			if (PlayerPrefs.GetString("MostroRecompensa") != "SI"){
			GUI.DrawTexture (new Rect(50,150,650,160), fondoRegalador);
			// The dark full-screen overlay is drawn after the reward frame, on top of it, but
			// before the buttons and labels.
			GUI.DrawTexture ( new Rect (0,0,800,480), fondoNegrito);
			GUI.color = Color.yellow;
			GUI.Label(new Rect(160,130,650,80), "Claim daily reward!");
			GUI.color = Color.white;
			// The numeroRecompensa test comes first, so only the current step's button is drawn.
			// Step 0 gives 200 dinero, 1 gives one balasBazoka, 2 gives one balasGranada, and 3
			// gives ten balasAmetralladora and wraps to 0. Each claim marks the reward shown,
			// advances NumeroDiaJuego and sets timeScale back to 1.
			if (PlayerPrefs.GetInt("numeroRecompensa")== 0 && GUI.Button (new Rect(290,160,150,150),  botonRegalo1)){
				PlayerPrefs.SetString("MostroRecompensa", "SI");
				PlayerPrefs.SetInt("NumeroDiaJuego", PlayerPrefs.GetInt("NumeroDiaJuego")+1);
				regaladorhabilitado = false;
				sonidoCamara.huboSwich=true;
				Time.timeScale=1;
				PlayerPrefs.SetInt("numeroRecompensa", PlayerPrefs.GetInt("numeroRecompensa")+1);
				PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")+200); }//fin dinero
				 
			if (PlayerPrefs.GetInt("numeroRecompensa")== 1 && GUI.Button (new Rect(290,160,150,150),  botonRegalo2)){
				PlayerPrefs.SetString("MostroRecompensa", "SI");
				PlayerPrefs.SetInt("NumeroDiaJuego", PlayerPrefs.GetInt("NumeroDiaJuego")+1);
				regaladorhabilitado = false;
				sonidoCamara.huboSwich=true;
				Time.timeScale=1;
				PlayerPrefs.SetInt("numeroRecompensa", PlayerPrefs.GetInt("numeroRecompensa")+1);
				 PlayerPrefs.SetInt("balasBazoka", PlayerPrefs.GetInt("balasBazoka")+1); }//fin bala rpg
				 
			if (PlayerPrefs.GetInt("numeroRecompensa")== 2 && GUI.Button (new Rect(290,160,150,150),  botonRegalo3)){
				PlayerPrefs.SetString("MostroRecompensa", "SI");
				PlayerPrefs.SetInt("NumeroDiaJuego", PlayerPrefs.GetInt("NumeroDiaJuego")+1);
				regaladorhabilitado = false;
				sonidoCamara.huboSwich=true;
				Time.timeScale=1;
				PlayerPrefs.SetInt("numeroRecompensa", PlayerPrefs.GetInt("numeroRecompensa")+1);
				PlayerPrefs.SetInt("balasGranada", PlayerPrefs.GetInt("balasGranada")+1); }//fin de granada
				 
			if (PlayerPrefs.GetInt("numeroRecompensa")== 3 && GUI.Button (new Rect(290,160,150,150),  botonRegalo4)){
				PlayerPrefs.SetString("MostroRecompensa", "SI");
				PlayerPrefs.SetInt("NumeroDiaJuego", PlayerPrefs.GetInt("NumeroDiaJuego")+1);
				regaladorhabilitado = false;
				sonidoCamara.huboSwich=true;
				Time.timeScale=1;
				PlayerPrefs.SetInt("balasAmetralladora", PlayerPrefs.GetInt("balasAmetralladora")+10);
				PlayerPrefs.SetInt("numeroRecompensa", 0); }//fin de ametralladora
				 
			// Greyed previews of all four rewards sit on both sides of the active button.
			GUI.color = Color.grey;
			GUI.DrawTexture (new Rect(70,180,100,100), botonRegalo1);
			GUI.DrawTexture (new Rect(190,180,100,100), botonRegalo2);
			GUI.DrawTexture (new Rect(445,180,100,100), botonRegalo3);
			GUI.DrawTexture (new Rect(565,180,100,100), botonRegalo4);
			GUI.color= Color.white;
			GUI.Label(new Rect(300,300,650,80), "Day: " + PlayerPrefs.GetInt("NumeroDiaJuego").ToString());
			}//fin de regalos			
			}//fin ifPregalorhabilitado
			
			else if (preguntoSalir == false){
			if(GUI.Button (new Rect(350, 10, anchoBoton, altoBoton), "Campaign")){
				Application.LoadLevel("menuEPISODIOS");}

			if(GUI.Button (new Rect(350, 180, anchoBoton, altoBoton), "Armory") ){
				sonidoCamara.huboMuerte = true;
				Application.LoadLevel(IrAmasGames);}

			if(GUI.Button (new Rect(350, 420, anchoBoton, altoBoton), "Quit")) {
				preguntoSalir = true;
				// Time.deltaTime is scaled, so timeScale 0 also freezes Update's timers while the
				// prompt is open.
				Time.timeScale = 0;
				sonidoCamara.huboMuerte = true;
				}
				}//rfin del if PREGUNTO SALIR
				
			if (preguntoSalir == true){
			GUI.DrawTexture(new Rect(190,110,410,170), fondoMadera);
			GUI.color= Color.white;//el fondo de madera de cuando el usario apreta QUIT
			GUI.Label(new Rect(210,150,380,100), "Do you really want to leave?");
			
			GUI.color = Color.yellow;
			if ( GUI.Button (new Rect (210,250, 80, 50), "NO") ) {Time.timeScale=1;preguntoSalir=false;sonidoCamara.huboMuerte = true;}

			if(GUI.Button (new Rect (420, 250, 80, 50), "YES") ) {
				// Clearing MostroRecompensa means the next run offers a reward again.
				PlayerPrefs.SetString("MostroRecompensa", "NO");
				Time.timeScale = 0;
				preguntoSalir = false;
				Application.Quit();}
				}// fin de pegunto salir
				}//FIN DEL ]IF MENU EPISODIOS
				
				
				
				
				
				
		//MENU DE EPISODIOS POSTA
		if (MENUepisodios == true){
		
		GUI.color = Color.yellow;
		
		GUI.Label(new Rect(320,2,750,50), "Campaign");
		GUI.color = Color.white;
		// Episode 1 is always open. The "NO" written here makes MenuDeNiveles show its intro
		// phases.
		if(GUI.Button (new Rect(40, 70, 750, 50), "(1) -The escape-")){
			PlayerPrefs.SetString("VengoDesdeNivel", "NO");
			sonidoCamara.huboMuerte=true;
		Application.LoadLevel(IRepisodio1);}

		if(PlayerPrefs.GetString("episodio2Habilitado")== "SI") GUI.color= Color.white; else GUI.color= Color.grey;
		 // The button is evaluated before the unlock test, so a locked episode still draws,
		 // greyed, and swallows the click.
		 if(GUI.Button (new Rect(40, 140, 750, 50), "(2) -Black and Blood-") && PlayerPrefs.GetString("episodio2Habilitado") == "SI"){
		 	PlayerPrefs.SetString("VengoDesdeNivel", "NO");
				sonidoCamara.huboMuerte=true;
		 Application.LoadLevel(IRepisodio2);}
		 
		if(PlayerPrefs.GetString("episodio3Habilitado")== "SI") GUI.color= Color.white; else GUI.color= Color.grey;
		 if(GUI.Button (new Rect(40, 210, 750, 50), "(3) -Total Destruction-") && PlayerPrefs.GetString("episodio3Habilitado") == "SI"){
		 	PlayerPrefs.SetString("VengoDesdeNivel", "NO");
		  sonidoCamara.huboMuerte=true;
		 Application.LoadLevel(IRepisodio3);}
		 
		 if(PlayerPrefs.GetString("moreHABIITADO")== "SI") GUI.color= Color.white; else GUI.color= Color.grey;
		 // More... only sets huboMuerte and loads nothing; moreHABIITADO only picks its colour.
		 if(GUI.Button (new Rect(40, 315, 750, 50), "More...")) sonidoCamara.huboMuerte=true;
		GUI.color = Color.white; 
		if(GUI.Button (new Rect(350, 420, anchoBoton, altoBoton), "Back")) {
		Application.LoadLevel(nivelToRetry);
		}//fin bakcbutton

		}//fin de MENU EPISODIOS
		
		
		GUILayout.EndArea();	
	
	}
	
	// Update is called once per frame
	 public		void Update () {
		// While MostroRecompensa is not "SI", contadorR counts to 1.5 s and then jumps to 10,
		// outside the 1.5 to 8 window. This makes the popup, the huboExplosion flag and the pause
		// fire once per scene.
		if (PlayerPrefs.GetString("MostroRecompensa") != "SI"){
			if (contadorR < 1.5f)contadorR += Time.deltaTime;
			if (contadorR >= 1.5f && contadorR < 8){
			contadorR= 10; sonidoCamara.huboExplosion = true;
			regaladorhabilitado=true;
			Time.timeScale = 0;}
			}//fin recompensa
			
		// Keeps numeroRecompensa in 0 to 3 so one reward button always matches; a stored 5 becomes
		// 0.
		if (PlayerPrefs.GetInt("numeroRecompensa")> 3) PlayerPrefs.SetInt("numeroRecompensa", 0);
		
		contador += Time.deltaTime;
		
		// contador1 runs only while habilitoContador is on; after 2 s it sets boqueadorBotones and
		// switches itself off.
		if (habilitoContador==true){
			
			contador1 +=Time.deltaTime;
			
		if (contador1 > 2){
			habilitoContador = false;
			boqueadorBotones = true;
		}
			
		}//fin de contador1
		// While presentar is on, it ends once contador reaches 10 s. Otherwise the else slides
		// corrimientoHor at 1000 units per second until it passes 850.
		if (presentar){
			if (contador >= 10){
			presentar = false;
			boqueadorBotones = true;}
			}
		
		
		
		else if(corrimientoHor <= 850)corrimientoHor+= 1000*Time.deltaTime;
	}//fin de UPDATE
}
