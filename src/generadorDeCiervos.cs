/// <summary>
/// Spawns one deer each time the static generarCiervo flag is raised, going through four spawn
/// points and their own deer prefabs in turn. It first moves itself to the chosen point, then
/// creates the matching prefab there with its own rotation and a name for that zone. It then clears
/// the flag, so each request gives one deer.
/// </summary>
[System.Serializable]
public class generadorDeCiervos : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static bool generarCiervo;
	public UnityEngine.Transform zonaApariciones1;
	public UnityEngine.Transform zonaApariciones2;
	public UnityEngine.Transform zonaApariciones3;
	public UnityEngine.Transform zonaApariciones4;
	public UnityEngine.GameObject ciervoZ1;
	public UnityEngine.GameObject ciervoZ2;
	public UnityEngine.GameObject ciervoZ3;
	public UnityEngine.GameObject ciervoZ4;
	public int enPosicion;

	public virtual void Start()
	{
		enPosicion = (int)0;
	}

	public virtual void Update()
	{
		if (generarCiervo)
		{
			// Wrapping before the increment keeps enPosicion between 1 and 4. Starting from 0,
			// requests give 1, 2, 3, 4, then 4 wraps to 0 and becomes 1 again.
			if (enPosicion == 4)
			{
				enPosicion = (int)0;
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
				UnityEngine.GameObject rotar;
				rotar = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ciervoZ1, transform.position, transform.rotation);
				rotar.name = (string)"ciervo";
			}
			if (enPosicion == 2)
			{
				UnityEngine.GameObject rotar0;
				rotar0 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ciervoZ2, transform.position, transform.rotation);
				rotar0.name = (string)"ciervo1";
			}
			if (enPosicion == 3)
			{
				UnityEngine.GameObject rotar02;
				rotar02 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ciervoZ3, transform.position, transform.rotation);
				rotar02.name = (string)"ciervo2";
			}
			if (enPosicion == 4)
			{
				UnityEngine.GameObject rotar03;
				rotar03 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(ciervoZ4, transform.position, transform.rotation);
				rotar03.name = (string)"ciervo3";
			}
		}
	}

	public virtual void Main()
	{
	}
}
