/// <summary>
/// Feeds the three bar values in barraTripleValores. Start shows its panel and loads the saved
/// habilidad, experiencia and dinero into this component's fields, and Update then copies those
/// fields to the bars every frame.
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
		barraTripleValores.valorBarra1Pubico = habilidad = UnityEngine.PlayerPrefs.GetInt("habilidad");
		barraTripleValores.valorBarra2Pubico = experiencia = UnityEngine.PlayerPrefs.GetInt("experiencia");
		barraTripleValores.valorBarra3Pubico = UnityEngine.PlayerPrefs.GetInt("dinero");
	}

	public virtual void Update()
	{
		barraTripleValores.valorBarra1Pubico = habilidad;
		barraTripleValores.valorBarra2Pubico = experiencia;
		barraTripleValores.valorBarra3Pubico = dinero;
	}

	public virtual void Main()
	{
	}
}
