/*
 * Destroys its own game object 0.8 seconds after its first Update call.
 */
using UnityEngine;

using System;

[Serializable]
public class radioMuerte : MonoBehaviour {

    // Use this for initialization
    public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	    Destroy(gameObject,0.8f);
	}
    public virtual void Main () {


    }

}
