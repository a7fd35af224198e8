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
        GameObject  Square  = (GameObject) Instantiate(explosion,transform.position,transform.rotation);
        Square.name = "boom";
        GameObject Square2 = (GameObject)Instantiate(radioMuert, transform.position, transform.rotation);
        Square2.name = "muerteRadio";
        sonidoCamara.huboExplosion = true;
        Destroy(gameObject);
    }
}
