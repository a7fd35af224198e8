/*
 * An empty MonoBehaviour whose Start, Update and Main do nothing, so attaching it adds no
 * behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start()
	{
	}

	// Update is called once per frame
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}

	public NewBehaviourScript()
	{
	}
}
