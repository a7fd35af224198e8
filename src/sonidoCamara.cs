/*
 * Turns one-shot sound requests into audio. Other scripts set one of the static flags, and the
 * next Update on this component clears each flag that is set and plays its matching clip once
 * through the attached AudioSource. The flags are static booleans, so several requests for the
 * same sound within one frame collapse into a single playback. Requests made while no instance is
 * updating stay pending until one does. Each flag is checked separately, so several different
 * sounds can start in the same frame.
 */
using UnityEngine;

using System;

[Serializable]
public class sonidoCamara : MonoBehaviour {
	
    /// <summary>
    /// Static request flags are shared by every instance and kept out of serialization; any script
    /// sets one true to ask for its sound.
    /// </summary>
    [NonSerialized]
    public static bool huboDisparo;

    [NonSerialized]
    public static bool huboDisparoEnem;

    [NonSerialized]
    public static bool huboMuerte;
    [NonSerialized]
    public static bool huboExplosion;

    [NonSerialized]
    public static bool huboMuerteEnem;
    [NonSerialized]
    public static bool huboPerdidaDinero;

    [NonSerialized]
    public static bool huboSwich;

    /// <summary>
    /// SWICH and swich are separate Inspector clips: hacerSWICH plays SWICH and huboSwich plays
    /// swich.
    /// </summary>
    public AudioClip SWICH;
    public AudioClip disparo;
    
    public AudioClip muere;
    public AudioClip explosion;
    public AudioClip dinero;
    public AudioClip swich;
    public AudioClip disparoEnem;
  
    [NonSerialized]
    public static bool huboDispAmetralladora;
    [NonSerialized]
    public static bool huboDisparoPistola;
    [NonSerialized]
    public static bool cargarArma;
    [NonSerialized]
    public static bool huboDisparoMisil;
    [NonSerialized]
    public static bool huboEsfuerzo;
    [NonSerialized]
    public static bool presentarIntroduccion;
    [NonSerialized]
    public static bool ganoMision;
    [NonSerialized]
    public static bool pasaCamion;
    [NonSerialized]
    public static bool suenaAlarma;

    public AudioClip ruidoAmetralla;
    public AudioClip cargarArmaS;
    public AudioClip disparandoMisil;
    public AudioClip esfuerzo;

    public AudioClip sonidoIntro;
    public AudioClip sonidoGanoMision;
    public AudioClip camionPasando;
    public AudioClip sonidoAlarma;
    [NonSerialized]
    public static bool hacerSWICH;

    // Use this for initialization
    public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {

        // Each flag is cleared before its clip plays, so one request gives exactly one playback.
        // audio is the AudioSource on this object, and 50 is passed unchanged as the volume scale.
        if (hacerSWICH)
        {
            hacerSWICH = false;
            audio.PlayOneShot(SWICH, 50);
        }

        if (suenaAlarma)
        {
            suenaAlarma = false;
            audio.PlayOneShot(sonidoAlarma, 50);
        }

        if (pasaCamion)
        {
            pasaCamion = false;
            audio.PlayOneShot(camionPasando, 50);
        }

        if (ganoMision)
        {
            ganoMision = false;
            audio.PlayOneShot(sonidoGanoMision, 50);
        }

        if (presentarIntroduccion)
        {
            presentarIntroduccion = false;
            audio.PlayOneShot(sonidoIntro, 50);
        }

        if (huboEsfuerzo)
        {
            huboEsfuerzo = false;
            audio.PlayOneShot(esfuerzo, 1);
        }

        // Enemy shots use a volume scale of 0.4, far below the 50 used by most other sounds.
        if (huboDisparoEnem)
        {
            huboDisparoEnem = false;
            audio.PlayOneShot(disparoEnem, .4f);
        }

        // Pistol shots reuse the disparoEnem clip at volume scale 50 instead of 0.4.
        if (huboDisparoPistola)
        {
            huboDisparoPistola = false;
            audio.PlayOneShot(disparoEnem, 50);
        }

	    if(huboDisparo)
	    {
	        huboDisparo = false;
	        // Player shots use PlayOneShot's default volume scale.
	        audio.PlayOneShot(disparo);
	    }

	    if(huboMuerte)
	    {
	        huboMuerte = false;
            audio.PlayOneShot(muere,50);
	    }

	       // Enemy deaths reuse the muere clip at a quarter volume scale, while the player's death
	       // plays it at 50.
	       if(huboMuerteEnem)
	    {
	        huboMuerteEnem = false;
            audio.PlayOneShot(muere, .25f);
	    }

	    if(huboExplosion)
	    {
	        huboExplosion = false;
	       audio.PlayOneShot(explosion,50);
	    }

	    if(huboPerdidaDinero)
	    {
	        huboPerdidaDinero = false;
            audio.PlayOneShot(dinero,50);
	    }

	    if(huboSwich)
	    {
	        huboSwich = false;
            audio.PlayOneShot(swich,50);
	    }

        if (huboDispAmetralladora)
        {
            huboDispAmetralladora = false;
            audio.PlayOneShot(ruidoAmetralla,50);
        }
        if (cargarArma)
        {
            cargarArma = false;
            audio.PlayOneShot(cargarArmaS,50);
        }

        if (huboDisparoMisil)
            {
            huboDisparoMisil = false;
            audio.PlayOneShot(disparandoMisil,50);
        }

	}
    public virtual void Main () {


    }

}
