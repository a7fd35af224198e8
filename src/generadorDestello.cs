/*
 * Spawns one destello at this transform whenever the static generarDestello flag is raised. The
 * flag is cleared before spawning, so one raise yields one instance even with several generators.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime; [Serializable]
public class generadorDestello : MonoBehaviour
{
    public static bool generarDestello = false;
    public GameObject  destello ;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (generarDestello == true)
        {
            generarDestello = false;
            GameObject  nuevoDestello  = (GameObject) Instantiate(destello,transform.position,transform.rotation);
            nuevoDestello.name = "destello";
        }
    }
}
