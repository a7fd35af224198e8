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
	public new virtual void Start()
	{
	}

	// Update is called once per frame
	public new virtual void Update()
	{
	}

	public new virtual void Main()
	{
	}

	public NewBehaviourScript()
	{
	}
}
