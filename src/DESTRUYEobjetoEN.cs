using UnityEngine;

[System.Serializable]
public class DESTRUYEobjetoEN : MonoBehaviour
{//como su nombre lo indica se destruye al poco tiempo

public float tiempo;

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
		
Destroy ( gameObject, tiempo);//hace que se autodestruya

	}
	public virtual void Main (){}
}
