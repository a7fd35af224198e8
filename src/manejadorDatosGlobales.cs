/// <summary>
/// Feeds the three bar values in barraTripleValores. Start shows its panel and loads the saved
/// habilidad, experiencia and dinero, but Update then runs every frame and overwrites the bars
/// with this component's habilidad, experiencia and premios fields.
/// </summary>
[System.Serializable]
public class manejadorDatosGlobales : UnityEngine.MonoBehaviour
{
	public int habilidad;
	public int experiencia;
	public int premios;
	public int dinero;

	public virtual void Start()
	{
		barraTripleValores.mostrarBarra = true;
		dinero = UnityEngine.PlayerPrefs.GetInt("dinero");
		barraTripleValores.valorBarra1Pubico = UnityEngine.PlayerPrefs.GetInt("habilidad");
		barraTripleValores.valorBarra2Pubico = UnityEngine.PlayerPrefs.GetInt("experiencia");
		barraTripleValores.valorBarra3Pubico = UnityEngine.PlayerPrefs.GetInt("dinero");
	}

	public virtual void Update()
	{
		barraTripleValores.valorBarra1Pubico = habilidad;
		barraTripleValores.valorBarra2Pubico = experiencia;
		barraTripleValores.valorBarra3Pubico = premios;
	}

	public virtual void Main()
	{
	}
}
