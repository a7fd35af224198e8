/*
 * Draws the touch HUD on an 800x480 virtual canvas and keeps track of the selected weapon. Update
 * moves the static armaNumero (1 to 5) past weapons that have no bonus ammo and are not bought,
 * then wraps it back to 1. OnGUI then draws the ammo label, trigger and crosshair only for that
 * weapon. Firing takes one from the ammo count stored in PlayerPrefs and raises a static flag on
 * disparadorCazador. Zoom and binocular buttons set the camera field of view together with the
 * rotation speeds of contenedorCamaraMov and MovCamaraAcelerometro. OnTriggerEnter handles hits,
 * and Update runs the effect timers.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime; [Serializable]
public class BOTONERACAMARA : MonoBehaviour
{
    /// <summary>
    /// Update copies armaNumero here at the start of each frame, before its skipping logic changes
    /// it, so this shows the selection as it was at that point.
    /// </summary>
    public int NUMarmaLOCAL = 0;
    /// <summary>
    /// When true, Start overwrites every stored ammo count with fixed amounts, replacing whatever
    /// was saved.
    /// </summary>
    public bool modoDebug = false;
    /// <summary>
    /// Seconds since a weapon change. Update counts it only while efectoCambiaArma1 is true and
    /// resets both after 0.5 seconds.
    /// </summary>
    public float espera = 0;
    public bool efectoCambiaArma1 = false;
    public GUISkin menuSkin;
    public float areaWidth;
    public float areaHeight;
    public Texture imagen;
    public Texture miraFrancotirador;
    public Texture miraFrancotirador2;
    public Texture gatillo;
    public Texture miraAm;
    /// <summary>
    /// When true, OnGUI skips every button and overlay but still opens and closes its layout area.
    /// </summary>
    public static bool NOmostrarBOTONES = false;
    public Texture fondoMeDieron;
    public Texture botonBinocular;
    public Texture binoculares;
    public Texture laser;
    public Texture botonDondeCiervo;
    public Texture botonCambiaArma;
    public Texture botonGranada;
    /// <summary>
    /// Set by a hit. While it is true, Update grows contadorEfectoSan, and after 0.2 seconds it
    /// clears both. OnGUI draws fondoMeDieron whenever that counter is above zero.
    /// </summary>
    public bool sangrar = false;
    /// <summary>
    /// Crosshair scale. Its resting value is 0.3. Holding a machine-gun trigger grows it toward
    /// 0.5, and Update shrinks it by 1 per second while it is above 0.3.
    /// </summary>
    public float escaladorMira;
    /// <summary>
    /// Reassigned to this object's transform every Update. enemigo reads it to turn toward the
    /// player.
    /// </summary>
    public static Transform posicionJugador;
    /// <summary>
    /// Rifle scope state. While it is true, Update forces armaNumero to 3 and the binocular button
    /// is hidden.
    /// </summary>
    public bool zoomHabilitado = false;
    public bool salirDirectamente;
    public string salirHacia;
    public float contadorEfectoSan = 0;
    public GameObject sangre;
    public bool binocularesHabilitado = false;
    /// <summary>
    /// Selected weapon, 1 to 5. It picks which PlayerPrefs ammo keys are read: Pistola,
    /// Ametralladora, Rifle, Bazoka, Granada, plus their REGALO variants.
    /// </summary>
    public static int armaNumero;
    public GameObject apuntadorCiervo;
    /// <summary>
    /// While true, Update counts tiempo and hides apuntadorCiervo after 3 seconds.
    /// </summary>
    public bool temporizar = false;
    public float tiempo = 0;
    public virtual void Start()
    {
        if (modoDebug == true)
        {
            PlayerPrefs.SetInt("balasGranadaREGALO", 2);
            PlayerPrefs.SetInt("balasAmetralladoraREGALO", 30);
            PlayerPrefs.SetInt("balasBazokaREGALO", 2);
            PlayerPrefs.SetInt("balasRifleREGALO", 4);
            PlayerPrefs.SetInt("balasBazoka", 10);
            PlayerPrefs.SetInt("balasRifle", 20);
            PlayerPrefs.SetInt("balasAmetralladora", 60);
            PlayerPrefs.SetInt("balasPistola", 20);
        }
        //FINAL DRMODE
        escaladorMira = 0.3f;
        // A static field keeps its value across scene loads, so the crosshair scale and the weapon
        // (pistol slot 1) are reset here every time the scene starts.
        armaNumero = 1;
        // 10 is the value OnGUI checks before it shows the binocular button.
        if (PlayerPrefs.GetString("arma6Comprada") == "SI") PlayerPrefs.SetInt("BinocularComprado", 10);

    }
    public virtual void OnGUI()
    {
        // Every rectangle below is in 800x480 units, and the matrix scales them to the screen. For
        // example, on a 1600x960 screen the scale is 2, so the exit button at (700,5) is drawn at
        // pixel (1400,10).
        float scaleX = Screen.width / 800f;
        float scaleY = Screen.height / 480f;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scaleX, scaleY, 1));
        GUI.skin = menuSkin;
        // The Screen*0 terms are zero, so the area starts at a small negative offset. With scaleX
        // 2 that gives left -1, and with scaleY 2 it gives top -0.1.
        float left = (Screen.width * 0) - (scaleX * 0.5f);
        float top = (Screen.height * 0) - (scaleY * 0.05f);
        // Buttons drawn inside are placed relative to this area. The EndArea at the end of the
        // method must run on every path, including when the buttons are hidden.
        GUILayout.BeginArea(new Rect(left, top, areaWidth, areaHeight));
        if (NOmostrarBOTONES == false)
        {
            // Because && short-circuits, the exit button is not even drawn unless agua is
            // positive. Setting timeScale to 0 makes Time.deltaTime zero, which freezes every
            // timer in Update.
            if (vidasYpuntos.agua > 0 && GUI.Button(new Rect(700, 5, 100, 50), ">>")) 
            {
                sonidoCamara.huboSwich = true;
                vidasYpuntos.activarSalida = true;
                Time.timeScale =0;

            }




            // The texture is sized 20 times over and fitted with ScaleToFit, so it covers the view
            // while the hit counter is running.
            if (contadorEfectoSan > 0) GUI.DrawTexture(new Rect(0, 0, fondoMeDieron.width * 20, fondoMeDieron.height * 20), fondoMeDieron, ScaleMode.ScaleToFit);
            //ARMAS Y BOTONES//
            //CAMBIAARMA//
            //ARMAS
            if (PlayerPrefs.GetInt("BinocularComprado") == 10)
            {
                if (zoomHabilitado == false)
                {
                    if (binocularesHabilitado == true)
                    {
                        // Turning the binoculars off restores FOV 60 and speed 20, the same values
                        // used when leaving the rifle scope. These two places must stay in step.
                        if (GUI.Button(new Rect(250, 380, botonBinocular.width * 0.6f, botonBinocular.height), botonBinocular, GUIStyle.none)) 
                        {
                            contenedorCamaraMov.velRotacion = 20;
                            MovCamaraAcelerometro.veloRota = 20;
                            camera.fieldOfView = 60;
                            binocularesHabilitado = false;
                        }
                        // The binocular overlay is drawn after the button in the same pass, so it
                        // sits on top of the view.
                        GUI.DrawTexture(new Rect(0, 0, binoculares.width, binoculares.height), binoculares, ScaleMode.ScaleToFit);
                    }
                    else
                    {
                        if (GUI.Button(new Rect(250, 380, botonBinocular.width * 0.6f, botonBinocular.height), botonBinocular, GUIStyle.none)) 
                        {
                            // Turning the binoculars on sets speed 5 and FOV 5. While they are on,
                            // the rifle blocks below stay hidden.
                            contenedorCamaraMov.velRotacion = 5;
                            MovCamaraAcelerometro.veloRota = 5;
                            camera.fieldOfView = 5;
                            binocularesHabilitado = true;
                           

                        }
                    }
                }
            }
            // This button only increments the weapon number. Update then skips unusable weapons
            // and wraps values above 5 to 1. For example, going from 1 to 2 with no bonus
            // machine-gun ammo and arma2Comprada not "SI" moves on to 3 in the same Update.
            if (GUI.Button(new Rect(400, 400, botonCambiaArma.width * 0.6f, botonCambiaArma.height), botonCambiaArma, GUIStyle.none))
            {
                sonidoCamara.cargarArma = true;
                armaNumero += 1;
                efectoCambiaArma1 = true;
                efectoCambiaArma.cambiaron = true;
               
            }
            // Each weapon block draws its count at (695,380) first. The trigger and crosshair
            // appear only while that count is above zero.
            if (armaNumero == 1)
            {
				GUI.Label(new Rect(695,380,100,80), PlayerPrefs.GetInt("balasPistola").ToString());
                if (PlayerPrefs.GetInt("balasPistola") > 0)
                {
                    if (GUI.Button(new Rect(650, 380, gatillo.width * 0.6f, gatillo.height), gatillo, GUIStyle.none)) 
                    {
                        PlayerPrefs.SetInt("balasPistola", PlayerPrefs.GetInt("balasPistola") - 1);
                        disparadorCazador.dispararPistola = true;
                    }
                    // The crosshair's top-left is offset by 100 times the scale. At scale 0.3 that
                    // gives (365,250), with the size set to 0.3 of the texture.
                    GUI.DrawTexture(new Rect(395 - escaladorMira * 100, 280 - (escaladorMira * 100), miraAm.width * escaladorMira, miraAm.height * escaladorMira), miraAm);

                }
            }
            // The bought-ammo block runs only when the REGALO count is 0 or less. The REGALO
            // blocks further down take over when that count is positive, so only one block per
            // weapon draws in a frame.
            if (armaNumero == 2 && PlayerPrefs.GetInt("balasAmetralladoraREGALO") <= 0)
            {
				GUI.Label(new Rect(695,380,100,80), PlayerPrefs.GetInt("balasAmetralladora").ToString());
                if (PlayerPrefs.GetInt("balasAmetralladora") > 0)
                {
                    // RepeatButton reports true on each GUI pass while it is held, so the fire
                    // flag is raised continuously. The crosshair grows by 3 per second, which is
                    // about 0.05 per frame at 60 fps.
                    if (GUI.RepeatButton(new Rect(650, 380, gatillo.width * 0.6f, gatillo.height), gatillo, GUIStyle.none))
                    {
                        if (escaladorMira < 0.5f) escaladorMira += 3 * Time.deltaTime;
                        disparadorCazador.dispararAmetralladora = true;
                    }
                    GUI.DrawTexture(new Rect(395 - escaladorMira * 100, 280 - (escaladorMira * 100), miraAm.width * escaladorMira, miraAm.height * escaladorMira), miraAm);
                    
                }
            }
            // The rifle UI is hidden while the binoculars are on. Its ammo label and trigger
            // appear only when zoomed.
            if (armaNumero == 3 && PlayerPrefs.GetInt("balasRifleREGALO") <= 0 && binocularesHabilitado == false)
            {
                if (zoomHabilitado)
                {
                    // The laser is drawn if LaserComprado is 10. The scope texture switches to
                    // miraFrancotirador2 when MiraComprado is 10.
                    if (PlayerPrefs.GetInt("LaserComprado") == 10) GUI.DrawTexture(new Rect(367, 177, laser.width * 0.5f, laser.height), laser, ScaleMode.ScaleToFit);
                    if (PlayerPrefs.GetInt("MiraComprado") == 10) GUI.DrawTexture(new Rect(0, 0, miraFrancotirador2.width, miraFrancotirador2.height), miraFrancotirador2, ScaleMode.ScaleToFit);
                    else GUI.DrawTexture(new Rect(0, 0, miraFrancotirador.width, miraFrancotirador.height), miraFrancotirador, ScaleMode.ScaleToFit);
				    GUI.Label(new Rect(695,380,100,80), PlayerPrefs.GetInt("balasRifle").ToString());
                    // The zoomed trigger is five times the texture's width. The count check runs
                    // before the button call, so with no ammo the trigger is not drawn.
                    if (PlayerPrefs.GetInt("balasRifle") > 0 && GUI.Button(new Rect(600, 350, gatillo.width * 5, gatillo.height), gatillo, GUIStyle.none)) 
                    {
                        PlayerPrefs.SetInt("balasRifle", PlayerPrefs.GetInt("balasRifle") - 1);
                        disparadorCazador.disparar = true;
                    }
                    // Unzooming restores FOV 60 and speed 20 in the same way as the binoculars and
                    // Update do.
                    if (GUI.Button(new Rect(0, 200, imagen.width, imagen.height), imagen, GUIStyle.none))
                    {
                        zoomHabilitado = false;
                        camera.fieldOfView = 60;
                        contenedorCamaraMov.velRotacion = 20;
                        MovCamaraAcelerometro.veloRota = 20;
                    }
                }
                else
                {
                    // The zoom button sits at (600,350), where the trigger appears once zoomed.
                    // Zooming sets FOV 20 and slows camera rotation to 5.
                    if (GUI.Button(new Rect(600, 350, imagen.width, imagen.height), imagen, GUIStyle.none))
                    {
                        zoomHabilitado = true;
                        camera.fieldOfView = 20;
                        contenedorCamaraMov.velRotacion = 5;
                        MovCamaraAcelerometro.veloRota = 5;
                    }
                }
            }
            if (armaNumero == 4 && PlayerPrefs.GetInt("balasBazokaREGALO") <= 0)
            {
				GUI.Label(new Rect(695,380,100,80), PlayerPrefs.GetInt("balasBazoka").ToString());
                if (PlayerPrefs.GetInt("balasBazoka") > 0)
                {
                    if (GUI.Button(new Rect(650, 380, gatillo.width * 0.6f, gatillo.height), gatillo, GUIStyle.none)) 
                    {
                        PlayerPrefs.SetInt("balasBazoka", PlayerPrefs.GetInt("balasBazoka") - 1);
                        disparadorCazador.dispararBazoka = true;
                    }
                    GUI.DrawTexture(new Rect(395 - escaladorMira * 100, 280 - (escaladorMira * 100), miraAm.width * escaladorMira, miraAm.height * escaladorMira), miraAm);
                   
                }
            }
            // The grenade block draws no crosshair. Its button sits at (680,390) at 0.6 of its
            // width.
            if (armaNumero == 5 && PlayerPrefs.GetInt("balasGranadaREGALO") <= 0)
            {
				GUI.Label(new Rect(695,380,100,80), PlayerPrefs.GetInt("balasGranada").ToString());
                if (PlayerPrefs.GetInt("balasGranada") > 0)
                {
                    if (GUI.Button(new Rect(680, 390, botonGranada.width * 0.6f, botonGranada.height), botonGranada, GUIStyle.none)) {
                        PlayerPrefs.SetInt("balasGranada", PlayerPrefs.GetInt("balasGranada") - 1);
                        disparadorCazador.dispararGranada = true;
                    }
                    
                }
            }
            // Bonus grenades use the full-width button and decrement the REGALO key, but they
            // raise the same dispararGranada flag as bought grenades.
            if (armaNumero == 5 && PlayerPrefs.GetInt("balasGranadaREGALO") > 0)
            {
				GUI.Label(new Rect(695,380,100,80), PlayerPrefs.GetInt("balasGranadaREGALO").ToString());
                if (PlayerPrefs.GetInt("balasGranadaREGALO") > 0 && GUI.Button(new Rect(680, 390, botonGranada.width, botonGranada.height), botonGranada, GUIStyle.none)){
                    PlayerPrefs.SetInt("balasGranadaREGALO", PlayerPrefs.GetInt("balasGranadaREGALO") - 1);
                    disparadorCazador.dispararGranada = true;
                }
                
            }
            ///ARMAS REGALO
            if (armaNumero == 2 && PlayerPrefs.GetInt("balasAmetralladoraREGALO") > 0)
            {
				// The bonus machine gun mirrors the bought one but uses a full-width trigger.
				GUI.Label(new Rect(695,380,100,80), PlayerPrefs.GetInt("balasAmetralladoraREGALO").ToString());
                if (PlayerPrefs.GetInt("balasAmetralladoraREGALO") > 0)
                {
                    if (GUI.RepeatButton(new Rect(650, 380, gatillo.width, gatillo.height), gatillo, GUIStyle.none))
                    {
                        if(escaladorMira < 0.5f) escaladorMira += 3 * Time.deltaTime;
                        // It raises a separate flag from the bought machine gun.
                        disparadorCazador.dispararAmetralladoraREGALO = true;
                    }
                    GUI.DrawTexture(new Rect(395 - escaladorMira * 100, 280 - (escaladorMira * 100), miraAm.width * escaladorMira, miraAm.height * escaladorMira), miraAm);
                    
                }
            }
            if (armaNumero == 4 && PlayerPrefs.GetInt("balasBazokaREGALO") > 0)
            {
				GUI.Label(new Rect(695,380,100,80), PlayerPrefs.GetInt("balasBazokaREGALO").ToString());
                if (PlayerPrefs.GetInt("balasBazokaREGALO") > 0)
                {
                    if (GUI.Button(new Rect(650, 380, gatillo.width, gatillo.height), gatillo, GUIStyle.none)) {
                        PlayerPrefs.SetInt("balasBazokaREGALO", PlayerPrefs.GetInt("balasBazokaREGALO") - 1);
                        // Bonus bazooka shots raise the same dispararBazoka flag as bought ones.
                        disparadorCazador.dispararBazoka = true;
                    }
                    GUI.DrawTexture(new Rect(395 - escaladorMira * 100, 280 - (escaladorMira * 100), miraAm.width * escaladorMira, miraAm.height * escaladorMira), miraAm);
                    
                }
            }
            // Same layout as the bought rifle, but the zoomed trigger uses normal width and spends
            // REGALO ammo.
            if (armaNumero == 3 && PlayerPrefs.GetInt("balasRifleREGALO") > 0 && binocularesHabilitado == false)
            {
                if (zoomHabilitado)
                {
                    if (PlayerPrefs.GetInt("LaserComprado") == 10) GUI.DrawTexture(new Rect(367, 177, laser.width * 0.5f, laser.height), laser, ScaleMode.ScaleToFit);
                    if (PlayerPrefs.GetInt("MiraComprado") == 10) GUI.DrawTexture(new Rect(0, 0, miraFrancotirador2.width, miraFrancotirador2.height), miraFrancotirador2, ScaleMode.ScaleToFit);
                    else GUI.DrawTexture(new Rect(0, 0, miraFrancotirador.width, miraFrancotirador.height), miraFrancotirador, ScaleMode.ScaleToFit);
				    GUI.Label(new Rect(695,380,100,80), PlayerPrefs.GetInt("balasRifleREGALO").ToString());
                    if (PlayerPrefs.GetInt("balasRifleREGALO") > 0 && GUI.Button(new Rect(600, 350, gatillo.width , gatillo.height), gatillo, GUIStyle.none)) 
                    {
                        PlayerPrefs.SetInt("balasRifleREGALO", PlayerPrefs.GetInt("balasRifleREGALO") - 1);
                        disparadorCazador.disparar = true;
                    }
                    if (GUI.Button(new Rect(0, 200, imagen.width, imagen.height), imagen, GUIStyle.none))
                    {
                        zoomHabilitado = false;
                        camera.fieldOfView = 60;
                        contenedorCamaraMov.velRotacion = 20;
                        MovCamaraAcelerometro.veloRota = 20;
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(600, 350, imagen.width, imagen.height), imagen, GUIStyle.none))
                    {
                        zoomHabilitado = true;
                        camera.fieldOfView = 20;
                        contenedorCamaraMov.velRotacion = 5;
                        MovCamaraAcelerometro.veloRota = 5;
                    }
                }
            }
        }
        //FIN BOTONES//
        GUILayout.EndArea();
    }
    public virtual void Update()
    {
        // The copy is taken before the skip chain below runs.
        NUMarmaLOCAL = armaNumero;
        // These checks run in order within one frame, so several unusable weapons can be skipped
        // in one pass. For example, with nothing available from 2 to 5, the number reaches 6 and
        // then wraps to 1. Weapons 2 to 4 are checked against purchase strings, while 5 is checked
        // against the grenade count.
        if (armaNumero == 2 && PlayerPrefs.GetInt("balasAmetralladoraREGALO") <= 0 && PlayerPrefs.GetString("arma2Comprada") != "SI") armaNumero += 1;
        if (armaNumero == 3 && PlayerPrefs.GetInt("balasRifleREGALO") <= 0 && PlayerPrefs.GetString("arma3Comprada") != "SI")
        {
            armaNumero += 1;
            // Leaving the rifle also clears the zoom, so the camera does not stay at FOV 20 and
            // speed 5.
            zoomHabilitado = false;
            camera.fieldOfView = 60;
            contenedorCamaraMov.velRotacion = 20;
            MovCamaraAcelerometro.veloRota = 20;
        }
        if (armaNumero == 4 && PlayerPrefs.GetInt("balasBazokaREGALO") <= 0 && PlayerPrefs.GetString("arma4Comprada") != "SI") armaNumero += 1;
        if (armaNumero == 5 && PlayerPrefs.GetInt("balasGranadaREGALO") <= 0 && PlayerPrefs.GetInt("balasGranada") < 1)armaNumero += 1;
        if (armaNumero > 5) armaNumero = 1;
        // This runs after the wrap, so an active scope always holds the rifle selected.
        if (zoomHabilitado) armaNumero = 3;
        if (sangrar)
        {
            contadorEfectoSan += Time.deltaTime;
       	    if (contadorEfectoSan > 0.2f)
            {
                contadorEfectoSan = 0;
                sangrar = false;
            }
        }
        if (efectoCambiaArma1 == true) espera += Time.deltaTime;
        if (espera > 0.5f)
        {
            espera = 0;
            efectoCambiaArma1 = false;
        }
        // The crosshair shrinks by 1 per second. It can end slightly below 0.3 on the last step.
        if (escaladorMira > 0.3f) escaladorMira -= Time.deltaTime;
        posicionJugador = gameObject.transform;
        if (temporizar)
        {
            tiempo += Time.deltaTime;
            if (tiempo > 3)
            {
                temporizar = false;
                tiempo = 0;
                // The apuntadorCiervo object and its children are turned off 3 seconds after
                // temporizar was set.
                apuntadorCiervo.SetActiveRecursively(false);
            }
        }
        // Escape, which Unity also reports for the Android back button, either quits or loads the
        // scene named by salirHacia.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (salirDirectamente == true) Application.Quit();
            else
            {
                Application.LoadLevel(salirHacia);
            }
        }

    }
    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        // Only colliders tagged "balaEnemigo" count as hits. A hit starts the hit-effect timer,
        // spawns sangre at the player, raises the sound flag and subtracts cantRestaVida from
        // vidas.
        if (collisionInfo.gameObject.tag == "balaEnemigo")
        {
            sangrar = true;
            GameObject instancia = (GameObject)Instantiate(sangre, transform.position, transform.rotation);
            instancia.name = "sangre";
            sonidoCamara.huboMuerte = true;
            vidasYpuntos.vidas = (int)(vidasYpuntos.vidas - vidasYpuntos.cantRestaVida);

        }
    }
}
