/*
 * When clicked, spawns explosion and radioMuert at its position, raises sonidoCamara.huboExplosion
 * and removes itself. Unity sends OnMouseDown only to objects with a Collider.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime; [Serializable]
public class objetoExplosivo : MonoBehaviour
{
    public GameObject  explosion ;
    public GameObject radioMuert;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void OnMouseDown()
    {
        GameObject  nuevaExplosion  = (GameObject) Instantiate(explosion,transform.position,transform.rotation);
        nuevaExplosion.name = "boom";
        GameObject nuevoRadio = (GameObject)Instantiate(radioMuert, transform.position, transform.rotation);
        nuevoRadio.name = "muerteRadio";
        sonidoCamara.huboExplosion = true;
        Destroy(gameObject);
    }
}
