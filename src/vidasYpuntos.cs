/*
 * Draws the in-level HUD with Unity's immediate-mode GUI and holds level state that other scripts
 * change through static fields such as score, life, money and kills. Start resets the run and
 * loads the saved money. Update counts the timer down, works out which of the three reward goals
 * are met, and pauses the game by setting Time.timeScale to 0. It does this while a transmission,
 * the pause panel or victory is open, and after life reaches zero. OnGUI reads those flags to draw
 * the HUD, the pause, victory and defeat panels, the timed help hints and the rising message. It
 * also writes claimed rewards and medals to PlayerPrefs before loading another scene.
 */
using UnityEngine;

using System;

[Serializable]
public class vidasYpuntos : MonoBehaviour {



	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;

    public Texture BOTONhelp;

    /// <summary>
    /// Static values survive a scene load, and Start here resets only puntos, vidas and
    /// enemigosMuertos; the other statics keep whatever they last held.
    /// </summary>
    [NonSerialized]
    public static int puntos;

    [NonSerialized]
    public static bool jugadorGanoNivel;

    [NonSerialized]
    public static int vidas;
    
    [NonSerialized]
    public static int agua;
    
    [NonSerialized]
    public static int balas;

    [NonSerialized]
    public static int dinero;
    
    [NonSerialized]
    public static int enemigosMuertos;

    public bool unaVez11;
    public string dificultad;
    public Texture comoJugar;
    public Texture dondePegarBala;
    public float cont;

    public Texture pausaBoton;

    /// <summary>
    /// Goal 1 stays true from Start until life reaches zero. Update recomputes goal 2 every frame
    /// (kills at least minimoEnemMuertosRecom) and goal 3 (tiempo above zero).
    /// </summary>
    public bool metasParaRecom1;
    public bool metasParaRecom2;
    public bool metasParaRecom3;
    public bool activarFin;

    public int experienciador;

    [NonSerialized]
    public static bool huboTiroExcelente;
    [NonSerialized]
    public static bool huboTiroMedio;
    [NonSerialized]
    public static bool huboTiroMalo;
    [NonSerialized]
    public static bool activarSalida;
    
    [NonSerialized]
    public static bool meDieron;


    public GameObject sangre;

    public int recordPrevio;

    public float contador;

    public int experiencia;
    public float segundero;

    [NonSerialized]
    public static int habilidad;

    /// <summary>
    /// Kept only in memory; once set, the matching reward button is no longer drawn.
    /// </summary>
    public bool recompensa1Cobrada;
    public bool recompensa2Cobrada;
    public bool recompensa3Cobrada; 


    public bool perdio;

    public bool activarRetry;
    public bool mostrarSangre;

    public bool unaVez;

    public float hubVertText;

    public Texture botas;

    public string mensajeDeSoldado;
    public bool hablaSoldado;
    public Texture fondoRetry;
    public float posicionCartelV;
    public float posicionCartelH;
    public Texture sangrePantalla;
    public Texture soldadoCartel;

    public Texture botonRECOMPENSArifle;
    public Texture botonRECOMPENSAametralladora;
    public Texture botonRECOMPENSAgranada;
    public Texture botonRECOMPENSAbazoka;
    public Texture botonRECOMPENSAplata;

    [NonSerialized]
    public static int ciervosMuertos;
    [NonSerialized]
    public static string mensaje;
    public bool usarePresentacionSonido;
    public float contadorMensaje;
    public bool mostrarMensaje;
    [NonSerialized]
    public static bool prenderContadorMens;
    [NonSerialized]
    public static float tiempoCiervoEscapa;
    public float hubicacionVCartelS;
    public float hubicacionHCartelS;

    public bool uVez;

    [NonSerialized]
    public static int costoBalas;

    [NonSerialized]
    public static int sumaPuntos;
  // Use this for initialization
    public virtual void Start () {

        // unaVez11 guards the single video request shared by victory and defeat.
        unaVez11 = true;
        metasParaRecom1 = true;
        uVez = true;
        // The opening transmission starts visible, and Update pauses the game while it is shown,
        // so play begins only after it is dismissed.
        hablaSoldado = true;
        sonidoCamara.hacerSWICH = true;

	    BOTONERACAMARA.NOmostrarBOTONES = false;
        // Publishes the Inspector value valorQrestaVida through a static so it can be read without
        // a reference to this component.
        cantRestaVida = valorQrestaVida;
	    mostrarComoJugar = true;
	    Time.timeScale = 1;

        // GetInt returns 0 for a missing key, so a first run, or a saved balance of 0 or less,
        // starts with 100.
        dinero = PlayerPrefs.GetInt("dinero");

        if(dinero <= 0)
         dinero = 100;

        recordPrevio = PlayerPrefs.GetInt("record");

        Time.timeScale = 1;
        activarRetry = false;

        puntos = 0;
        unaVez = true;
        vidas = 100;
        enemigosMuertos = 0;

	}
    public float contador2Mensaje;
    [NonSerialized]
    public static float cantRestaVida;
    public float valorQrestaVida;

    public bool explicarComoJugar;
    public float contExpli;
    public bool LLENARdatosPARAnivel;
    public float tiempo;
    public int minimoEnemMuertosRecom;
    public int recompensa;
    public int medallasGanadas;
    
    public bool habilito2Mensaje;

    public bool mostrarComoJugar;
    public bool mostrarDondePegar;
	public Texture imagen1explicacion;
    public string nivelToRetry;
    public string salirHacia;


      public virtual void OnGUI () {


        // Maps an 800x480 design canvas to the real screen; on a 1600x960 screen both factors are
        // 2, so the pause button at (710,60) lands at pixel (1420,120).
        float scaleX = Screen.width / 800.0f;
        float scaleY = Screen.height / 480.0f;
        GUI.matrix  = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3(scaleX, scaleY, 1.0f));
	    GUI.skin = menuSkin;
		// Screen.width * 0 is 0, so the area starts slightly left of and above the corner, by half
		// and one twentieth of a scale factor.
		float startX = 	Screen.width * 0 - scaleX*0.5f;
        float startY = Screen.height * 0 - scaleY*0.05f;
		GUILayout.BeginArea( new Rect( startX, startY, areaWidth, areaHeight));

	    // The HUD is hidden only when defeat and victory are both set; with just one of them it
	    // stays drawn under that panel.
	    if(!activarFin || !jugadorGanoNivel)
	    {
	        // Only raises activarSalida; Update then sees it and stops game time on the next
	        // frame.
	        if(GUI.Button (new Rect(710,60,50,50),pausaBoton))
	        activarSalida = true;

            GUI.color = Color.red;
			
	        GUI.Label(new Rect(10,45+hubVertText,400,100),"Score: " + puntos);
            GUI.Label(new Rect(10, 85 + hubVertText, 400, 100),"Money: " + dinero + " $");
            GUI.Label(new Rect(10, 105 + hubVertText, 400, 100), "Time: " + tiempo.ToString("F1"));
            GUI.Label(new Rect(10, 125 + hubVertText, 400, 100), "Kills: " + enemigosMuertos);

            // The boots icon shows only when the saved Botacomprado value is exactly 10.
            if(PlayerPrefs.GetInt("Botacomprado") == 10)
            {

                GUI.DrawTexture(new Rect(350,350,botas.width*0.5f,botas.height),botas,ScaleMode.ScaleToFit);
                GUI.Label(new Rect(400,450,200,100),"speed X2");

            }
	    }

	    if(activarSalida) {
            GUI.color = Color.white;
            // Pause, victory and defeat panels share this background at 80% of its height,
            // positioned by posicionCartelH and posicionCartelV.
            GUI.DrawTexture(new Rect(posicionCartelH,posicionCartelV,fondoRetry.width,fondoRetry.height*0.8f), fondoRetry);

            GUI.color = Color.yellow;

	        GUI.Label(new Rect(posicionCartelH + 160,posicionCartelV + 6,350,100),"P A U S E");

            GUI.color = Color.white;
            
            GUI.Label(new Rect(posicionCartelH + 50, posicionCartelV + 70, 400, 100), "Score: " + puntos);
            GUI.Label(new Rect(posicionCartelH + 50, posicionCartelV + 70 + 20, 400, 100), "Time: " + tiempo.ToString("F1"));
            GUI.Label(new Rect(posicionCartelH + 50 + 150, posicionCartelV + 70, 400, 100), "Kills: " + enemigosMuertos);
            GUI.Label(new Rect(posicionCartelH + 50 + 150, posicionCartelV + 70 + 20, 400, 100), "Medals: " + medallasGanadas);

            GUI.Label(new Rect(posicionCartelH + 50, posicionCartelV + 70 + 20 + 20+20, 400, 100), "Claim your Reward:\n.................................................................. ");

                // On the pause panel the reward buttons are always grey and clicking them does
                // nothing.
                GUI.color = Color.grey;
                if(GUI.Button(new Rect(posicionCartelH + 50, posicionCartelV + 70 + 120, 128, 128), botonRECOMPENSAplata))
            {
            }
            
                if(GUI.Button(new Rect(posicionCartelH + 200, posicionCartelV + 70 + 120, 128, 128), botonRECOMPENSAgranada))
            {
            }
            
                if(GUI.Button(new Rect(posicionCartelH + 350, posicionCartelV + 70 + 120, 128, 128), botonRECOMPENSAbazoka))
            {
            }

            GUI.color = Color.white;
            // Resume clears both the pause and victory flags, so Update lets time run again next
            // frame unless a transmission is open.
            if (GUI.Button(new Rect(300, 390, 120, 40), "Resume"))
	            {
	                activarSalida = false;
	                jugadorGanoNivel = false;
	                BOTONERACAMARA.NOmostrarBOTONES = false;

	            }
            // The static flags are cleared before loading salirHacia because static values outlive
            // the scene load.
            if (GUI.Button(new Rect(440, 390, 120, 40), "Leave"))
	            {
                        PlayerPrefs.SetString("VengoDesdeNivel", "SI");
	                    jugadorGanoNivel = false;
	                    BOTONERACAMARA.NOmostrarBOTONES = false;
	                    activarSalida = false;
                    Application.LoadLevel(salirHacia);

	            }
	}

	    if(jugadorGanoNivel) {
            GUI.color = Color.white;
            GUI.DrawTexture(new Rect(posicionCartelH, posicionCartelV, fondoRetry.width, fondoRetry.height * 0.8f), fondoRetry);

            GUI.color = Color.yellow;
            GUI.Label(new Rect(posicionCartelH + 160, posicionCartelV + 6, 350, 100), "V I C T O R Y");
	        GUI.color = Color.white;

            GUI.Label(new Rect(posicionCartelH + 50, posicionCartelV + 70, 400, 100), "Score: " + puntos);
            GUI.Label(new Rect(posicionCartelH + 50, posicionCartelV + 70 + 20, 400, 100), "Time: " + tiempo.ToString("F1"));
            GUI.Label(new Rect(posicionCartelH + 50 + 150, posicionCartelV + 70, 400, 100), "Kills: " + enemigosMuertos);
            GUI.Label(new Rect(posicionCartelH + 50 + 150, posicionCartelV + 70 + 20, 400, 100), "Medals: " + medallasGanadas);

            GUI.Label(new Rect(posicionCartelH + 50, posicionCartelV + 70 + 20 + 20 + 20, 400, 100), "Claim your Reward:\n.................................................................. ");
            
            GUI.color = Color.grey;
	        // White marks a met goal; otherwise the button is still drawn, but grey.
	        if(metasParaRecom1)
	            GUI.color = Color.white;
	        else
	            GUI.color = Color.grey;
            // The conditions run left to right: once recompensa1Cobrada is set the button is not
            // drawn at all, and the goal test comes after GUI.Button, so a click on an unmet goal
            // does nothing. With dinero 100 and recompensa 50, the saved dinero becomes 150.
            if(!recompensa1Cobrada && GUI.Button(new Rect(posicionCartelH + 50, posicionCartelV + 70 + 120, 128, 128), botonRECOMPENSAplata) &&  metasParaRecom1)
            {
                recompensa1Cobrada = true;
                PlayerPrefs.SetInt("dinero",dinero + recompensa);
            }
            
                if(metasParaRecom2)
	            GUI.color = Color.white;
	        else
	            GUI.color = Color.grey;
                if(!recompensa2Cobrada &&GUI.Button(new Rect(posicionCartelH + 200, posicionCartelV + 70 + 120, 128, 128), botonRECOMPENSAgranada) &&  metasParaRecom2)
            {
                    recompensa2Cobrada = true;
                    // Grenade and bazooka claims each add one to their saved gift counter.
                    PlayerPrefs.SetInt("balasGranadaREGALO",PlayerPrefs.GetInt("balasGranadaREGALO") + 1);
            }


            if (metasParaRecom3)
                GUI.color = Color.white;
            else
                GUI.color = Color.grey;
            if(!recompensa3Cobrada && GUI.Button(new Rect(posicionCartelH + 350, posicionCartelV + 70 + 120, 128, 128), botonRECOMPENSAbazoka) && metasParaRecom3)
            {
                recompensa3Cobrada = true;
                PlayerPrefs.SetInt("balasBazokaREGALO",PlayerPrefs.GetInt("balasBazokaREGALO") + 1);
            }

            GUI.color = Color.white;

	        // Both exits add this level's medallasGanadas to the saved medallas total; Armory
	        // always loads the Armeria scene, while Next loads salirHacia.
	        if(GUI.Button(new Rect(300,390,120,40),"Armory"))
	        {
	            PlayerPrefs.SetInt("medallas", PlayerPrefs.GetInt("medallas") + medallasGanadas);
	            jugadorGanoNivel = false;
	            BOTONERACAMARA.NOmostrarBOTONES = false;
                Application.LoadLevel("Armeria");

	        }
	        if(GUI.Button(new Rect(440,390,120,40),"Next"))
	        {
                    PlayerPrefs.SetString("VengoDesdeNivel", "SI");
                PlayerPrefs.SetInt("medallas", PlayerPrefs.GetInt("medallas") + medallasGanadas);
	            jugadorGanoNivel = false;
	            BOTONERACAMARA.NOmostrarBOTONES = false;
	            activarSalida = false;
                Application.LoadLevel(salirHacia);

	        }
	    }

	    // Update sets activarFin together with metasParaRecom1 = false when life reaches zero, so
	    // reward 1 appears grey here.
	    if(activarFin) {

            GUI.color = Color.white;
            GUI.DrawTexture(new Rect(posicionCartelH, posicionCartelV, fondoRetry.width, fondoRetry.height * 0.8f), fondoRetry);
            
            GUI.color = Color.yellow;
            GUI.Label(new Rect(posicionCartelH + 160, posicionCartelV + 6, 350, 100), "D E F E A T");
	        GUI.color = Color.white;

            GUI.Label(new Rect(posicionCartelH + 50, posicionCartelV + 70, 400, 100), "Score: " + puntos);
            GUI.Label(new Rect(posicionCartelH + 50, posicionCartelV + 70 + 20, 400, 100), "Time: " + tiempo.ToString("F1"));
            GUI.Label(new Rect(posicionCartelH + 50 + 150, posicionCartelV + 70, 400, 100), "Kills: " + enemigosMuertos);
            GUI.Label(new Rect(posicionCartelH + 50 + 150, posicionCartelV + 70 + 20, 400, 100), "Medals: " + medallasGanadas);


            GUI.Label(new Rect(posicionCartelH + 50, posicionCartelV + 70 + 20 + 20+20, 400, 100), "Claim your Reward:\n.................................................................. ");

            GUI.color = Color.grey;
	        if(metasParaRecom1)
	            GUI.color = Color.white;
	        else
	            GUI.color = Color.grey;
            if(!recompensa1Cobrada && GUI.Button(new Rect(posicionCartelH + 50, posicionCartelV + 70 + 120, 128, 128), botonRECOMPENSAplata) &&  metasParaRecom1)
            {
                recompensa1Cobrada = true;
                PlayerPrefs.SetInt("dinero",dinero + recompensa);
            }

           
                // Grey is chosen either way, yet a click still adds a grenade when metasParaRecom2
                // holds.
                if(metasParaRecom2)
	            GUI.color = Color.grey;
	        else
	            GUI.color = Color.grey;
                if(!recompensa2Cobrada && GUI.Button(new Rect(posicionCartelH + 200, posicionCartelV + 70 + 120, 128, 128), botonRECOMPENSAgranada) &&  metasParaRecom2)
            {
                    recompensa2Cobrada = true;
                    PlayerPrefs.SetInt("balasGranadaREGALO",PlayerPrefs.GetInt("balasGranadaREGALO") + 1);
            }


            if (metasParaRecom3)
                GUI.color = Color.grey;
            else
                GUI.color = Color.grey;
            if (!recompensa3Cobrada && GUI.Button(new Rect(posicionCartelH + 350, posicionCartelV + 70 + 120, 128, 128), botonRECOMPENSAbazoka) && metasParaRecom3)
            {
            }

            GUI.color = Color.white;

	        if(GUI.Button(new Rect(300,390,120,40),"Armory"))
	        {
                PlayerPrefs.SetInt("medallas", PlayerPrefs.GetInt("medallas") + medallasGanadas);
	            jugadorGanoNivel = false;
	            BOTONERACAMARA.NOmostrarBOTONES = false;
                Application.LoadLevel("Armeria");

	        }
	        // Retry loads nivelToRetry after adding the medals and clearing the shared flags.
	        if(GUI.Button(new Rect(440,390,120,40),"Retry"))
	        {

                PlayerPrefs.SetString("VengoDesdeNivel", "SI");
                PlayerPrefs.SetInt("medallas", PlayerPrefs.GetInt("medallas") + medallasGanadas);
                jugadorGanoNivel = false;
                BOTONERACAMARA.NOmostrarBOTONES = false;
                activarSalida = false;


                Application.LoadLevel(nivelToRetry);

	        }
	    }
        

        // Restarts the hint sequence from zero and requests the switch sound.
        if(GUI.Button (new Rect(350,10,50,50),BOTONhelp))
        {
           
            sonidoCamara.hacerSWICH = true;
            contExpli = 0;
            explicarComoJugar = true;
        

        }


        // contExpli advances inside OnGUI, which Unity calls several times per frame for layout
        // and repaint, so the hints finish in less than 12.5 real seconds. Time.deltaTime is 0
        // while the game is paused, which freezes them.
        if(explicarComoJugar && contExpli < 12.5f )
        {
            contExpli += Time.deltaTime;
            // Four three-second windows: 0.5–3.5 rotate, 3.5–6.5 joystick, 6.5–9.5 weapon,
            // 9.5–12.5 shoot. At an exact boundary such as 3.5, no hint is drawn.
            if(contExpli > 0.5f && contExpli < 3.5f)
            {
                GUI.Label(new Rect(510,330,350,100),"Touch & drag\n to rotate");
                GUI.DrawTexture(new Rect(550,130,256,256),imagen1explicacion);
            }
            if(contExpli > 3.5f && contExpli < 6.5f)
            {
                GUI.Label(new Rect(90,370,350,100),"movement\n jostick");
                GUI.DrawTexture(new Rect(4,290,256,256),imagen1explicacion);
            }
            if(contExpli > 6.5f && contExpli < 9.5f)
            {
                GUI.Label(new Rect(350,370,350,100),"change weapon");
                GUI.DrawTexture(new Rect(340,400,200,200),imagen1explicacion);
            }
            if(contExpli > 9.5f && contExpli < 12.5f)
            {
                GUI.Label(new Rect(600,340,350,100),"shoot");
                GUI.DrawTexture(new Rect(580,340,200,200),imagen1explicacion);
            }
        }

        // The message rises 160 units per second of contadorMensaje: at 0 it sits at y 300, at 1.5
        // at y 60, and near 3 at about y -180, when Update hides it.
        if (mostrarMensaje)
            GUI.Label(new Rect(300,300-contadorMensaje*160,400,100),mensaje);

        // The transmission is hidden while the pause panel is open. The portrait button closes it;
        // the large blank button also closes it, plays the weapon-load sound and shows the camera
        // buttons again.
        if(hablaSoldado && !activarSalida)
        {
            GUI.color = Color.grey;
            GUI.DrawTexture(new Rect(hubicacionHCartelS + 10,hubicacionVCartelS,430,180), fondoRetry);

            GUI.color = Color.yellow;
            GUI.Label(new Rect(hubicacionHCartelS + 20,hubicacionVCartelS,350,100),"         Transmission");
            GUI.color = Color.white;
            GUI.Label(new Rect(hubicacionHCartelS +70, hubicacionVCartelS+25,340,200),mensajeDeSoldado);
            if(GUI.Button(new Rect(hubicacionHCartelS -30, hubicacionVCartelS+40, 128, 128), soldadoCartel))
                hablaSoldado = false;
            if(GUI.Button(new Rect(hubicacionHCartelS, hubicacionVCartelS - 20, 400, 200), ""))
            {
                sonidoCamara.cargarArma = true;
                hablaSoldado = false;
                BOTONERACAMARA.NOmostrarBOTONES = false;
            }
            GUI.color = Color.yellow;
            GUI.color = Color.white;

           

        }
		GUILayout.EndArea();
	}

    // Update is called once per frame
    public virtual void Update () {


        // tiempo counts down with scaled time, so it stops during pauses and can go below zero,
        // which turns goal 3 off.
        tiempo -= Time.deltaTime;

        // contador2Mensaje climbs to 16 seconds, then the second message shows once and the
        // counter jumps to 20, so the <= 16 check never passes again.
        if(habilito2Mensaje)
        {
            if (contador2Mensaje <= 16)
            {
                contador2Mensaje += Time.deltaTime;
                if(contador2Mensaje >= 16 && contador2Mensaje < 17)
                {
                  sonidoCamara.hacerSWICH = true;
                  hablaSoldado = true;
                  mensajeDeSoldado = "Primary objetive has changed. Go to the fallen apache in search of survivors!";
                  contador2Mensaje = 20;
                  

                }


            }
        }

        if(tiempo > 0 )
            metasParaRecom3 = true;
        else
            metasParaRecom3 = false;

        if(enemigosMuertos >= minimoEnemMuertosRecom)
            metasParaRecom2 = true;
        else
            metasParaRecom2 = false;

        // cont advances with scaled time, so the intro sound stalls while the game is paused and
        // then plays once after 0.1 s of play.
        if(usarePresentacionSonido && uVez)
        {
            cont += Time.deltaTime;
            if(cont > .1f)
            {
                cont = 0;
                uVez = false;
                sonidoCamara.presentarIntroduccion = true;
            }
        }

        if(activarFin)
	        BOTONERACAMARA.NOmostrarBOTONES = true;

        if(jugadorGanoNivel)
        {

            // Requests the video only once, whichever of victory or defeat comes first.
            if(unaVez11)
            {
               mediacionHeyzap.disparoMuestraVideo =true;
                unaVez11=false;
            }
            Time.timeScale = 0;
            BOTONERACAMARA.NOmostrarBOTONES = true;

        }

        // An open transmission, victory or pause stops game time; otherwise time resumes every
        // frame. The death check below runs afterwards and sets timeScale back to 0, which keeps
        // defeat paused despite this else branch.
        if(hablaSoldado || jugadorGanoNivel || activarSalida)
        {
            Time.timeScale = 0;
            BOTONERACAMARA.NOmostrarBOTONES = true;
        }
        else
            Time.timeScale = 1;


        // Other scripts set prenderContadorMens; the message stays up for 3 seconds of game time
        // and then the flag clears itself.
        if(prenderContadorMens)
        {
            mostrarMensaje = true;
            contadorMensaje +=Time.deltaTime;
            if(contadorMensaje  > 3)
            {
                contadorMensaje = 0;
                prenderContadorMens = false;
                mostrarMensaje = false;

            }
        }

	    // Clamps life at 0, turns off reward goal 1 and opens the defeat panel. This check repeats
	    // every frame while life stays at zero.
	    if(vidas <= 0)
	    {
            if(unaVez11)
            {
                mediacionHeyzap.disparoMuestraVideo = true;
                unaVez11 = false;
            }
            metasParaRecom1 = false;
	        vidas = 0;
	        activarFin = true;
	        Time.timeScale = 0;

	    }


        // Caps life at 100 whatever other scripts added to it.
        if(vidas > 100)
	        vidas = 100;

        // Accumulates scaled game time, which does not advance while paused.
        segundero += Time.deltaTime;


	}

    public virtual void Main () {

    }
}
