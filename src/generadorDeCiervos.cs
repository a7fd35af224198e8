using UnityEngine;

/// <summary>
/// Spawns one deer each time the static generarCiervo flag is raised, going through four spawn
/// points and their own deer prefabs in turn. It first moves itself to the chosen point, then
/// creates the matching prefab there with its own rotation and a name for that zone. It then clears
/// the flag, so each request gives one deer.
/// </summary>
[System.Serializable]
public class generadorDeCiervos : MonoBehaviour
{
	[System.NonSerialized]
	public static bool generarCiervo;
	public Transform zonaApariciones1;
	public Transform zonaApariciones2;
	public Transform zonaApariciones3;
	public Transform zonaApariciones4;
	public GameObject ciervoZ1;
	public GameObject ciervoZ2;
	public GameObject ciervoZ3;
	public GameObject ciervoZ4;
	public int enPosicion;

	public virtual void Start()
	{
		enPosicion = 0;
	}

	public virtual void Update()
	{
		if (generarCiervo)
		{
			// Wrapping before the increment keeps enPosicion between 1 and 4. Starting from 0,
			// requests give 1, 2, 3, 4, then 4 wraps to 0 and becomes 1 again.
			if (enPosicion == 4)
			{
				enPosicion = 0;
			}
			enPosicion = enPosicion + 1;
			if (enPosicion == 1)
			{
				// Only the position of each spawn transform is used.
				transform.position = zonaApariciones1.position;
			}
			if (enPosicion == 2)
			{
				transform.position = zonaApariciones2.position;
			}
			if (enPosicion == 3)
			{
				transform.position = zonaApariciones3.position;
			}
			if (enPosicion == 4)
			{
				transform.position = zonaApariciones4.position;
			}
			generarCiervo = false;
			if (enPosicion == 1)
			{
				GameObject nuevoCiervo = (GameObject)Instantiate(ciervoZ1, transform.position, transform.rotation);
				nuevoCiervo.name = "ciervo";
			}
			if (enPosicion == 2)
			{
				GameObject nuevoCiervo = (GameObject)Instantiate(ciervoZ2, transform.position, transform.rotation);
				nuevoCiervo.name = "ciervo1";
			}
			if (enPosicion == 3)
			{
				GameObject nuevoCiervo = (GameObject)Instantiate(ciervoZ3, transform.position, transform.rotation);
				nuevoCiervo.name = "ciervo2";
			}
			if (enPosicion == 4)
			{
				GameObject nuevoCiervo = (GameObject)Instantiate(ciervoZ4, transform.position, transform.rotation);
				nuevoCiervo.name = "ciervo3";
			}
		}
	}

	public virtual void Main()
	{
	}
}
