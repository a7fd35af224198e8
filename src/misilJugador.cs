/*
 * Moves forward along local z at velocidadMisil units per second and is removed after seDestruyeEn
 * seconds. Hitting a trigger tagged "obstaculo" or "enemigo" spawns explosion (named "boom") and
 * radioMuerte (named "sss") at its position, raises sonidoCamara.huboExplosion and destroys it at
 * once.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime; [Serializable]
public class misilJugador : MonoBehaviour
{
    public float  seDestruyeEn ;
    public GameObject  explosion ;
    public float  velocidadMisil ;
    public GameObject radioMuerte;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // The delayed Destroy is called again every frame, so the lifetime counts from the first
        // frame.
        Destroy(gameObject,seDestruyeEn);
        transform.Translate(0,0,velocidadMisil*Time.deltaTime);
    }
    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        if (collisionInfo.gameObject.tag == "obstaculo")
        {
            GameObject  nuevaExplosion  = (GameObject) Instantiate(explosion,transform.position,transform.rotation);
            nuevaExplosion.name = "boom";
            GameObject nuevoRadio = (GameObject)Instantiate(radioMuerte, transform.position, transform.rotation);
            nuevoRadio.name = "sss";
            sonidoCamara.huboExplosion = true;
            Destroy(gameObject);
        }
        // The enemy branch does the same work as the obstacle branch.
        if (collisionInfo.gameObject.tag == "enemigo")
        {
            GameObject nuevaExplosion = (GameObject)Instantiate(explosion, transform.position, transform.rotation);
            nuevaExplosion.name = "boom";
            GameObject nuevoRadio = (GameObject)Instantiate(radioMuerte, transform.position, transform.rotation);
            nuevoRadio.name = "sss";
            sonidoCamara.huboExplosion = true;
            Destroy(gameObject);
        }
    }
}
