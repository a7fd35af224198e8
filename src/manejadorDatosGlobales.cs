using UnityEngine;

/// <summary>
/// Feeds the three bar values in barraTripleValores. Start shows its panel and loads the saved
/// habilidad, experiencia and dinero into this component's fields, and Update then copies those
/// fields to the bars every frame.
/// </summary>
[System.Serializable]
public class manejadorDatosGlobales : MonoBehaviour
{
	public int habilidad;
	public int experiencia;
	public int premios;
	public int dinero;

	public virtual void Start()
	{
		barraTripleValores.mostrarBarra = true;
		dinero = PlayerPrefs.GetInt("dinero");
		barraTripleValores.valorBarra1Publico = habilidad = PlayerPrefs.GetInt("habilidad");
		barraTripleValores.valorBarra2Publico = experiencia = PlayerPrefs.GetInt("experiencia");
		barraTripleValores.valorBarra3Publico = PlayerPrefs.GetInt("dinero");
	}

	public virtual void Update()
	{
		barraTripleValores.valorBarra1Publico = habilidad;
		barraTripleValores.valorBarra2Publico = experiencia;
		barraTripleValores.valorBarra3Publico = dinero;
	}

	public virtual void Main()
	{
	}
}
