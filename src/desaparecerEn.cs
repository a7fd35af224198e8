/*
 * Schedules its GameObject for destruction after tiempoHastaDesaparecer seconds, calling Destroy
 * again every frame from Update.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime; [Serializable]
public class desaparecerEn : MonoBehaviour
{
    public float tiempoHastaDesaparecer;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
Destroy(gameObject, tiempoHastaDesaparecer);}
}
