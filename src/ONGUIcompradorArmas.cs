/*
 * Draws a weapon shop menu with Unity's immediate-mode GUI and keeps all purchase state in
 * PlayerPrefs. Start writes the money balance. OnGUI then runs on every GUI event: it scales the
 * layout to an 800×480 design, draws up to eight texture buttons in a four-by-two grid, spends the
 * "dinero" key when an affordable one is clicked, covers slots the player cannot afford with a
 * lock image and offers scene-change buttons. Depending on HabCompraRepet, an item either adds to
 * an AcumulaBotN counter on every purchase or is bought once and marked with a botonNComprado
 * flag. Update copies those flags into the botonNHab fields every frame.
 */
using System;
using System.Text;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class ONGUIcompradorArmas : MonoBehaviour
{

    /// <summary>
    /// Runs once when the component starts and overwrites the stored balance with 2000, so whatever
    /// was saved under "dinero" before is replaced each time this component starts.
    /// </summary>
    public void Start()
    {
        PlayerPrefs.SetInt("dinero", 2000);
    }

    /// <summary>
    /// Assigned to GUI.skin at the top of every OnGUI call, so it styles the title, the money label
    /// and the BACK, GO! and More Games! buttons; the item buttons ignore it because they use
    /// GUIStyle.none.
    /// </summary>
    public GUISkin menuSkin;

    /// <summary>
    /// Size of the GUILayout area opened in OnGUI, in 800×480 design units, because the GUI matrix
    /// is already scaled when the area is created.
    /// </summary>
    public float areaWidth;
    public float areaHeight;


    public bool habilitoDinero;
    public bool habilitoBotonMoreGames;
    public bool menuConFondo;
    /// <summary>
    /// When true, every click on an affordable item spends its price again and adds valSumaPorCompr
    /// to AcumulaBotN. When false, an item can be bought only once, tracked by botonNComprado.
    /// </summary>
    public bool HabCompraRepet;

    /// <summary>
    /// Gate whether each slot's button and caption are drawn; slot N sits at column (N-1) mod 4 and
    /// row (N-1) div 4 of the grid, so slot 4 ends the first row and slot 5 starts the second.
    /// </summary>
    public bool boton1Visible;
    public bool boton2Visible;
    public bool boton3Visible;
    public bool boton4Visible;
    public bool boton5Visible;
    public bool boton6Visible;
    public bool boton7Visible;
    public bool boton8Visible;

    /// <summary>
    /// Multiplies each button texture's pixel size to get the button size; for example, a 128×128
    /// texture with 0.5 gives a 64×64 button.
    /// </summary>
    public float escaladorBotones;
    /// <summary>
    /// Distance between grid cells, used both between columns and between the two rows. With
    /// CoordHorBloqueBotones 100 and separacionBotones 150, the fourth column starts at x 550 and
    /// the second row at CoordVerBloqueBotones plus 150.
    /// </summary>
    public float separacionBotones;
    public float CoordHorBloqueBotones;
    public float CoordVerBloqueBotones;
    public float posicionHdinero;
    public float posicionVdinero;
    public string titulo;
    public float posicionHtitulo;
    public float posicionVtitulo;
    public float posicionHbotonMoreGam;
    public float posicionVbotonMoreGam;

    public float posicionHbotonVolver;
    public float posicionVbotonVolver;
    public float posicionHbotonIr;
    public float posicionVbotonIr;

    /// <summary>
    /// Scene names passed to Application.LoadLevel by the BACK, GO! and More Games! buttons.
    /// </summary>
    public String volverA;
    public String irA;
    public String irAMoreGames;

    public Texture imagenFondoMenu;

    public Texture boton1;
    public Texture boton2;
    public Texture boton3;
    public Texture boton4;
    public Texture boton5;
    public Texture boton6;
    public Texture boton7;
    public Texture boton8;

    /// <summary>
    /// Lock image drawn over any slot whose price is above the current balance, using the same
    /// scaler and grid position as that slot's button.
    /// </summary>
    public Texture imagBloqBoton;


    public String textBoton1;
    public String textBoton2;
    public String textBoton3;
    public String textBoton4;
    public String textBoton5;
    public String textBoton6;
    public String textBoton7;
    public String textBoton8;


    /// <summary>
    /// Offset of each caption label from its button's top-left corner, shared by all eight slots.
    /// </summary>
    public float posRelatTexBotonH;
    public float posRelatTexBotonV;

    /// <summary>
    /// Amount added to a slot's AcumulaBotN counter per purchase in repeat mode.
    /// </summary>
    public int valSumaPorCompr;

    /// <summary>
    /// Price of each slot in "dinero" units. A slot can be bought when its price is less than or
    /// equal to the balance, and it is shown locked when the balance is strictly below the price.
    /// </summary>
    public int condicionDineroBot1;
    public int condicionDineroBot2;
    public int condicionDineroBot3;
    public int condicionDineroBot4;
    public int condicionDineroBot5;
    public int condicionDineroBot6;
    public int condicionDineroBot7;
    public int condicionDineroBot8;

    /// <summary>
    /// Mirrors of the botonNComprado strings, refreshed every frame in Update; they hold "SI" after
    /// a one-time purchase and PlayerPrefs' default string before it.
    /// </summary>
    public String boton1Hab;
    public String boton2Hab;
    public String boton3Hab;
    public String boton4Hab;
    public String boton5Hab;
    public String boton6Hab;
    public String boton7Hab;
    public String boton8Hab;



    /// <summary>
    /// Called by Unity on every GUI event, possibly several times per frame. Drawing order sets
    /// stacking, so the background comes first and the lock images are drawn after the buttons to
    /// cover them.
    /// </summary>
    public void OnGUI()
    {
	//Inicio de Código de OnGUIRes
        // Scale factors from the 800×480 design size to the real screen. On a 1600×960 screen both
        // are 2, so every rect below is given in design units and doubled when drawn.
        float cocienteBoundsW = Screen.width / 800f;
        float cocienteBoundsH = Screen.height / 480f;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(cocienteBoundsW, cocienteBoundsH, 1));
        GUI.skin = menuSkin;
        // The area starts slightly above and to the left of the origin, by half the horizontal
        // factor and a twentieth of the vertical one; at 1600×960 that is (-1, -0.1) before
        // scaling. It is closed by the EndArea at the end of the method, which every call reaches.
        GUILayout.BeginArea(new Rect(Screen.width * 0 - cocienteBoundsW / 2, Screen.height * 0 - cocienteBoundsH / 20, areaWidth, areaHeight));
        //Fin de Código de OnGUIRes

        if (menuConFondo)
        {
            // Drawn first so every later control is layered on top; the rect uses the texture's
            // own pixel size, and ScaleToFit keeps its aspect within that rect.
            GUI.DrawTexture(new Rect(0, 0, imagenFondoMenu.width, imagenFondoMenu.height), imagenFondoMenu, ScaleMode.ScaleToFit);
        }

        GUI.Label(new Rect(posicionHtitulo, posicionVtitulo, 700, 100), titulo);

        if (habilitoDinero)
        {
            // Tints only the money label black. Resetting to white afterwards keeps the black tint
            // from carrying over to the buttons and labels drawn next.
            GUI.color = Color.black;
            // F0 formats the integer balance with no decimals, and GetInt yields 0 if the key was
            // never written.
            GUI.Label(new Rect(posicionHdinero, posicionVdinero, 700, 100), ("Money: " + PlayerPrefs.GetInt("dinero").ToString("F0")));
            GUI.color = Color.white;
        }
        if (boton1Visible)
        {


            // GUIStyle.none draws the bare texture with no skin frame. GUI.Button returns true
            // only on the event that completes a click, so a purchase runs once per click.
            if (GUI.Button(new Rect(CoordHorBloqueBotones, CoordVerBloqueBotones, (boton1.width * escaladorBotones), (boton1.height * escaladorBotones)), boton1, GUIStyle.none))
            {
                // The price is checked against the balance read at click time, so an item priced
                // exactly at the balance can be bought and leaves 0.
                if (condicionDineroBot1 <= PlayerPrefs.GetInt("dinero"))
                {
                    if (HabCompraRepet == true)
                    {
                        // Repeat mode: with balance 2000, price 500 and valSumaPorCompr 1, each
                        // click leaves 1500, then 1000, and so on, adding 1 to AcumulaBot1 each
                        // time until the balance falls below 500.
                        PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot1));
                        PlayerPrefs.SetInt("AcumulaBot1", (PlayerPrefs.GetInt("AcumulaBot1") + valSumaPorCompr));
                    }
                    else
                    {
                        // One-time mode: the "SI" flag blocks a second charge, so later clicks on
                        // this slot change nothing. Repeat mode never sets this flag.
                        if (PlayerPrefs.GetString("boton1Comprado") != "SI")
                        {
                            PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot1));
                            PlayerPrefs.SetString("boton1Comprado", "SI");
                        }
                    }
                }
            }
            // The caption sits at the button's corner plus the shared text offset, in a fixed
            // 400×60 rect.
            GUI.Label((new Rect((CoordHorBloqueBotones + posRelatTexBotonH), (CoordVerBloqueBotones + posRelatTexBotonV), 400, 60)), textBoton1);
        }

        if (boton2Visible)
        {
            // Same purchase flow as slot 1, with this slot's price, the AcumulaBot2 counter and
            // the boton2Comprado flag; the x position shifts one grid step to the right.
            if (GUI.Button((new Rect((CoordHorBloqueBotones + separacionBotones), (CoordVerBloqueBotones), (boton2.width * escaladorBotones), (boton2.height * escaladorBotones))), boton2, GUIStyle.none))
            {
                if (condicionDineroBot2 <= PlayerPrefs.GetInt("dinero"))
                {
                    if (HabCompraRepet == true)
                    {
                        PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot2));
                        PlayerPrefs.SetInt("AcumulaBot2", (PlayerPrefs.GetInt("AcumulaBot2") + valSumaPorCompr));
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("boton2Comprado") != "SI")
                        {
                            PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot2));
                            PlayerPrefs.SetString("boton2Comprado", "SI");
                        }
                    }

                }
            }
            GUI.Label((new Rect(((CoordHorBloqueBotones + separacionBotones) + posRelatTexBotonH), (CoordVerBloqueBotones + posRelatTexBotonV), 400, 60)), textBoton2);
        }
        if (boton3Visible)
        {


            if (GUI.Button(new Rect((CoordHorBloqueBotones + separacionBotones * 2), (CoordVerBloqueBotones), (boton3.width * escaladorBotones), (boton3.height * escaladorBotones)), boton3, GUIStyle.none))
            {
                if (condicionDineroBot3 <= PlayerPrefs.GetInt("dinero"))
                {
                    if (HabCompraRepet == true)
                    {
                        PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot3));
                        PlayerPrefs.SetInt("AcumulaBot3", (PlayerPrefs.GetInt("AcumulaBot3") + valSumaPorCompr));
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("boton3Comprado") != "SI")
                        {
                            PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot3));
                            PlayerPrefs.SetString("boton3Comprado", "SI");
                        }
                    }
                }
            }
            GUI.Label((new Rect(((CoordHorBloqueBotones + separacionBotones * 2) + posRelatTexBotonH), (CoordVerBloqueBotones + posRelatTexBotonV), 400, 60)), textBoton3);
        }

        if (boton4Visible)
        {

            if (GUI.Button((new Rect((CoordHorBloqueBotones + separacionBotones * 3), (CoordVerBloqueBotones), (boton4.width * escaladorBotones), (boton4.height * escaladorBotones))), boton4, GUIStyle.none))
            {
                if (condicionDineroBot4 <= PlayerPrefs.GetInt("dinero"))
                {
                    if (HabCompraRepet == true)
                    {
                        PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot4));
                        PlayerPrefs.SetInt("AcumulaBot4", (PlayerPrefs.GetInt("AcumulaBot4") + valSumaPorCompr));
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("boton4Comprado") != "SI")
                        {
                            PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot4));
                            PlayerPrefs.SetString("boton4Comprado", "SI");
                        }
                    }
                }
            }
            GUI.Label((new Rect(((CoordHorBloqueBotones + separacionBotones * 3) + posRelatTexBotonH), (CoordVerBloqueBotones + posRelatTexBotonV), 400, 60)), textBoton4);
        }

        if (boton5Visible)
        {


            // Slot 5 starts the second row: back at CoordHorBloqueBotones and one
            // separacionBotones step down. Slots 6 to 8 repeat the column offsets of slots 2 to 4
            // on this row.
            if (GUI.Button(new Rect(CoordHorBloqueBotones, (CoordVerBloqueBotones + separacionBotones), (boton5.width * escaladorBotones), (boton5.height * escaladorBotones)), boton5, GUIStyle.none))
            {
                if (condicionDineroBot5 <= PlayerPrefs.GetInt("dinero"))
                {
                    if (HabCompraRepet == true)
                    {
                        PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot5));
                        PlayerPrefs.SetInt("AcumulaBot5", (PlayerPrefs.GetInt("AcumulaBot5") + valSumaPorCompr));
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("boton5Comprado") != "SI")
                        {
                            PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot5));
                            PlayerPrefs.SetString("boton5Comprado", "SI");
                        }
                    }
                }
            }
            GUI.Label((new Rect((CoordHorBloqueBotones + posRelatTexBotonH), ((CoordVerBloqueBotones + separacionBotones) + posRelatTexBotonV), 400, 60)), textBoton5);
        }

        if (boton6Visible)
        {


            if (GUI.Button(new Rect((CoordHorBloqueBotones + separacionBotones), (CoordVerBloqueBotones + separacionBotones), (boton6.width * escaladorBotones), (boton6.height * escaladorBotones)), boton6, GUIStyle.none))
            {
                if (condicionDineroBot6 <= PlayerPrefs.GetInt("dinero"))
                {
                    if (HabCompraRepet == true)
                    {
                        PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot6));
                        PlayerPrefs.SetInt("AcumulaBot6", (PlayerPrefs.GetInt("AcumulaBot6") + valSumaPorCompr));
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("boton6Comprado") != "SI")
                        {
                            PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot6));
                            PlayerPrefs.SetString("boton6Comprado", "SI");
                        }
                    }
                }
            }
            GUI.Label((new Rect(((CoordHorBloqueBotones + separacionBotones) + posRelatTexBotonH), ((CoordVerBloqueBotones + separacionBotones) + posRelatTexBotonV), 400, 60)), textBoton6);
        }

        if (boton7Visible)
        {


            if (GUI.Button(new Rect((CoordHorBloqueBotones + separacionBotones * 2), (CoordVerBloqueBotones + separacionBotones), (boton7.width * escaladorBotones), (boton7.height * escaladorBotones)), boton7, GUIStyle.none))
            {
                if (condicionDineroBot7 <= PlayerPrefs.GetInt("dinero"))
                {
                    if (HabCompraRepet == true)
                    {
                        PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot7));
                        PlayerPrefs.SetInt("AcumulaBot7", (PlayerPrefs.GetInt("AcumulaBot7") + valSumaPorCompr));
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("boton7Comprado") != "SI")
                        {
                            PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot7));
                            PlayerPrefs.SetString("boton7Comprado", "SI");
                        }
                    }
                }
            }
            GUI.Label((new Rect(((CoordHorBloqueBotones + separacionBotones * 2) + posRelatTexBotonH), ((CoordVerBloqueBotones + separacionBotones) + posRelatTexBotonV), 400, 60)), textBoton7);
        }
        if (boton8Visible)
        {
            if (GUI.Button(new Rect((CoordHorBloqueBotones + separacionBotones * 3), (CoordVerBloqueBotones + separacionBotones), (boton8.width * escaladorBotones), (boton8.height * escaladorBotones)), boton8, GUIStyle.none))
            {
                if (condicionDineroBot8 <= PlayerPrefs.GetInt("dinero"))
                {
                    if (HabCompraRepet == true)
                    {
                        PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot8));
                        PlayerPrefs.SetInt("AcumulaBot8", (PlayerPrefs.GetInt("AcumulaBot8") + valSumaPorCompr));
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("boton8Comprado") != "SI")
                        {
                            PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") - condicionDineroBot8));
                            PlayerPrefs.SetString("boton8Comprado", "SI");
                        }
                    }
                }
            }
            GUI.Label((new Rect(((CoordHorBloqueBotones + separacionBotones * 3) + posRelatTexBotonH), ((CoordVerBloqueBotones + separacionBotones) + posRelatTexBotonV), 400, 60)), textBoton8);
        }
        // Lock overlays are tested against the balance as it stands after any purchase in this
        // same call, so buying one item can lock others at once. They depend only on price, not on
        // whether the item was already bought.
        if (PlayerPrefs.GetInt("dinero") < condicionDineroBot1)
        {
            GUI.DrawTexture(new Rect(CoordHorBloqueBotones, CoordVerBloqueBotones, (imagBloqBoton.width * escaladorBotones), (imagBloqBoton.height * escaladorBotones)), imagBloqBoton);
        }
        if (PlayerPrefs.GetInt("dinero") < condicionDineroBot2)
        {
            GUI.DrawTexture(new Rect((CoordHorBloqueBotones + separacionBotones), CoordVerBloqueBotones, (imagBloqBoton.width * escaladorBotones), (imagBloqBoton.height * escaladorBotones)), imagBloqBoton);
        }
        if (PlayerPrefs.GetInt("dinero") < condicionDineroBot3)
        {
            GUI.DrawTexture(new Rect((CoordHorBloqueBotones + separacionBotones * 2), CoordVerBloqueBotones, (imagBloqBoton.width * escaladorBotones), (imagBloqBoton.height * escaladorBotones)), imagBloqBoton);
        }
        if (PlayerPrefs.GetInt("dinero") < condicionDineroBot4)
        {
            GUI.DrawTexture(new Rect(CoordHorBloqueBotones + separacionBotones * 3, CoordVerBloqueBotones, (imagBloqBoton.width * escaladorBotones), (imagBloqBoton.height * escaladorBotones)), imagBloqBoton);
        }
        if (PlayerPrefs.GetInt("dinero") < condicionDineroBot5)
        {
            GUI.DrawTexture(new Rect(CoordHorBloqueBotones, (CoordVerBloqueBotones + separacionBotones), (imagBloqBoton.width * escaladorBotones), (imagBloqBoton.height * escaladorBotones)), imagBloqBoton);
        }
        if (PlayerPrefs.GetInt("dinero") < condicionDineroBot6)
        {
            GUI.DrawTexture(new Rect((CoordHorBloqueBotones + separacionBotones), (CoordVerBloqueBotones + separacionBotones), (imagBloqBoton.width * escaladorBotones), (imagBloqBoton.height * escaladorBotones)), imagBloqBoton);
        }
        if (PlayerPrefs.GetInt("dinero") < condicionDineroBot7)
        {
            GUI.DrawTexture(new Rect((CoordHorBloqueBotones + separacionBotones * 2), (CoordVerBloqueBotones + separacionBotones), (imagBloqBoton.width * escaladorBotones), (imagBloqBoton.height * escaladorBotones)), imagBloqBoton);
        }
        if (PlayerPrefs.GetInt("dinero") < condicionDineroBot8)
        {
            GUI.DrawTexture(new Rect((CoordHorBloqueBotones + separacionBotones * 3), (CoordVerBloqueBotones + separacionBotones), (imagBloqBoton.width * escaladorBotones), (imagBloqBoton.height * escaladorBotones)), imagBloqBoton);
        }

        // Loads the scene named in volverA, leaving this menu.
        if (GUI.Button(new Rect(posicionHbotonVolver, posicionVbotonVolver, 100, 50), "BACK"))
        {
            Application.LoadLevel(volverA);

        }
        if (GUI.Button(new Rect(posicionHbotonIr, posicionVbotonIr, 100, 50), "GO!"))
            Application.LoadLevel(irA);

        if (habilitoBotonMoreGames == true)
            if (GUI.Button(new Rect(posicionHbotonMoreGam, posicionVbotonMoreGam, 300, 50), "More Games!"))
                Application.LoadLevel(irAMoreGames);

        
        // Pairs with the BeginArea near the top of OnGUI.
        GUILayout.EndArea();
    }
    /// <summary>
    /// Copies the eight purchase flags from PlayerPrefs into the public botonNHab strings every
    /// frame, so purchases made in OnGUI show up there by the next Update.
    /// </summary>
    public void Update()
    {
        boton1Hab = PlayerPrefs.GetString("boton1Comprado");
        boton2Hab = PlayerPrefs.GetString("boton2Comprado");
        boton3Hab = PlayerPrefs.GetString("boton3Comprado");
        boton4Hab = PlayerPrefs.GetString("boton4Comprado");
        boton5Hab = PlayerPrefs.GetString("boton5Comprado");
        boton6Hab = PlayerPrefs.GetString("boton6Comprado");
        boton7Hab = PlayerPrefs.GetString("boton7Comprado");
        boton8Hab = PlayerPrefs.GetString("boton8Comprado");
    }




}
