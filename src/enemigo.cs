/*
 * Turns to face BOTONERACAMARA.posicionJugador every frame. If it survives 15 seconds without
 * being clicked, it takes one life, sets vidasYpuntos.meDieron and removes itself. Clicking it
 * spawns sangre and raises a sound flag.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime; [Serializable]
public class enemigo : MonoBehaviour
{
    public GameObject  sangre ;
    public float  tiempoVida ;
    public Transform  jugador ;
    public bool  meDieron ;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        jugador = BOTONERACAMARA.posicionJugador;
        transform.LookAt(jugador);
        tiempoVida += Time.deltaTime;
        if (tiempoVida >= 15 && !meDieron)
        {
            vidasYpuntos.vidas--;
            vidasYpuntos.meDieron = true;
            Destroy(gameObject);
        }
    }
    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        // A collider tagged "radioMuerte" removes it at once, without blood or sound.
        if (collisionInfo.gameObject.tag == "radioMuerte")
        {
            Destroy(gameObject);
        }
    }
    public virtual void OnMouseDown()
    {
        // The 0.5 second destroy delay leaves the enemy alive. This guard stops repeat clicks from
        // spawning more blood, and the 15 second check is also skipped once it is set.
        if (meDieron) return;
        meDieron = true;
        GameObject  nuevaSangre  = (GameObject) Instantiate(sangre,transform.position,transform.rotation);
        nuevaSangre.name = "sangre";
        sonidoCamara.huboMuerteEnem = true;
 Destroy(gameObject,0.5f);
    }
}
