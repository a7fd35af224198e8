/*
 * Waits tiempoHastaArranque seconds, then tries to spawn enemigo at its own position every
 * tiempoEntreEnvios seconds. While a collider tagged "enemigo" stays in its trigger, habilitoEnvio
 * blocks spawning. contador3 turns spawning back on every 5 seconds.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime; [Serializable]
public class generadorEnemigos : MonoBehaviour
{
    public GameObject  enemigo ;
    public float  contador ;
    public float  contador2 ;
    public float  contador3 ;
    public float  tiempoHastaArranque ;
    public float  tiempoEntreEnvios ;
    public bool  habilitoEnvio ;
    public bool  habilito ;
    public virtual void Start()
    {
        habilitoEnvio = true;
        habilito = false;
        contador = 0;
        contador2 = 0;
    }
    public virtual void Update()
    {
        contador3 += Time.deltaTime;
        // contador stops growing once it passes the start delay, and habilito stays true after
        // that.
        if (contador > tiempoHastaArranque)
        {
            habilito = true;
        }
        else contador += Time.deltaTime;
        if (habilito == true)
        {
            contador2 += Time.deltaTime;
            if (contador2 > tiempoEntreEnvios)
            {
                // The interval resets even when spawning is blocked, so a skipped spawn waits a
                // full interval. For example, with 3 seconds, the next try comes 3 seconds later.
                contador2 = 0;
                if (habilitoEnvio)
                {
                    GameObject  nuevoEnemigo  = (GameObject) Instantiate(enemigo,transform.position,transform.rotation);
                    nuevoEnemigo.name = "Enemigo";
                }
            }
        }
        if (contador3 >= 5)
        {
            contador3 = 0;
            habilitoEnvio = true;
        }
    }
    public virtual void OnTriggerStay(Collider collisionInfo)
    {
        if (collisionInfo.gameObject.tag == "enemigo")
        {
            habilitoEnvio = false;
        }
    }
}
