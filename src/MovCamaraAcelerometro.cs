/*
 * Tilts its object up and down around its local x axis, using the "z"/"a" keys or the sign of the
 * device's z acceleration. The speed is the static veloRota in degrees per second, which
 * BOTONERACAMARA lowers while zooming. rotacion adds up the applied pitch and allows more only
 * while it is below 10 or above -20. While the static zoom flag is true, nothing moves.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime; [Serializable]
public class MovCamaraAcelerometro : MonoBehaviour
{
    public float speed = 200;
    public float rotacion = 0;
    public static bool zoom;
    public static Transform posicionJugador;
    public static int veloRota = 20;
    public virtual void Start()
    {
        // Static values survive scene loads, so the speed is reset to 20 on start.
        veloRota = 20;
    }
    public virtual void Update()
    {
        posicionJugador = gameObject.transform;
        if (zoom == false)
        {
            // The limit is checked before the step is added, so the pitch can pass 10 or -20 by
            // one frame's step.
            if (rotacion < 10)
            {
                if (Input.GetKey("z"))
                {
                    rotacion += veloRota * Time.deltaTime;
                    transform.Rotate(veloRota * Time.deltaTime, 0, 0);
                }
            }
            if (rotacion > -20)
            {
                if (Input.GetKey("a"))
                {
                    rotacion -= veloRota * Time.deltaTime;
                    transform.Rotate(-veloRota * Time.deltaTime, 0, 0);
                }
            }
            Vector3 dir = Vector3.zero;
            dir.x = -Input.acceleration.x;
            dir.y = -Input.acceleration.y;
            dir.z = -Input.acceleration.z;
            // Only the sign of z past the dead zone matters, so the rate is always veloRota. The
            // dead zone applies after scaling by deltaTime: at 60 fps a raw -z of 0.06 gives
            // 0.001.
            if (dir.sqrMagnitude > 1)
                dir.Normalize();
            dir *= Time.deltaTime;
            if (rotacion < 10)
            {
                if (dir.z > 0.001f)
                {
                    rotacion += veloRota * Time.deltaTime;
                    transform.Rotate(veloRota * Time.deltaTime, 0, 0);
                }
            }
            if (rotacion > -20)
            {
                if (dir.z < -0.001f)
                {
                    rotacion -= veloRota * Time.deltaTime;
                    transform.Rotate(-veloRota * Time.deltaTime, 0, 0);
                }
            }

        }
    }
}
