/*
 * Moves its object from the keyboard. "w" and "q" turn it around the y axis at velRotacion degrees
 * per second. "a" and "z" move it along local z at half that rate and shift efectoCamaraCamina.x
 * by 25 per second. The same "a" and "z" keys also pitch MovCamaraAcelerometro.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime; [Serializable]
public class contenedorCamaraMov : MonoBehaviour
{
    public float speed = 200;
    public float rotacion = 0;
    public static int velRotacion = 20;
    public virtual void Start()
    {
        // Start sets 40, giving 20 units per second of walking. BOTONERACAMARA later sets 5 or 20
        // when zooming.
        velRotacion = 40;
    }
    public virtual void Update()
    {
        if (Input.GetKey("w"))
        {
            rotacion += velRotacion * Time.deltaTime;
            transform.Rotate(0, velRotacion * Time.deltaTime, 0);
        }
        if (Input.GetKey("q"))
        {
            rotacion -= velRotacion * Time.deltaTime;
            transform.Rotate(0, -velRotacion * Time.deltaTime, 0);
        }
        if (Input.GetKey("a"))
        {
            efectoArmaAlCaminar.rotarArma = true;
            efectoCamaraCamina.x += 25 * Time.deltaTime;
            transform.Translate(0, 0, velRotacion * Time.deltaTime * 0.5f);
        }
        if (Input.GetKey("z"))
        {
            efectoCamaraCamina.x -= 25 * Time.deltaTime;
            transform.Translate(0, 0, -velRotacion * Time.deltaTime * 0.5f);
        }
    }
}
