using UnityEngine;

[System.Serializable]
public class REGALADORcosas : MonoBehaviour
{//este SCRIPT DemarcaElQueMeChque junto al assender y el triggerCollider van unidos los tres en el mismo objeto

public bool borraAnterioryRegala;//para la pistola inicial y asi me parece que estoy empezando de cero
public bool regalarBalasRifle;
public bool regalarBalasGranada;
public bool regalarBalasBazoka;
public bool regalarBalasAmetralladora;
public bool regalarBalasPistola;
public bool regalarVida;
public float escalar;
public int cantidadAregalar;


	public virtual void Start ()
	{
		escalar = 1;
	}
	public virtual void Update ()
	{

	}
	
	public virtual void OnTriggerEnter( Collider collisionInfo  )
	{
	if (collisionInfo.gameObject.tag == "jugador")
	{

	//el array de armas me caga la vida asi que mejor ponerlo manual
	if (borraAnterioryRegala)
	{
		if (regalarBalasPistola)PlayerPrefs.SetInt("balasPistola" , cantidadAregalar);
		if (regalarVida)vidasYpuntos.vidas += 40;
		if (regalarBalasAmetralladora)PlayerPrefs.SetInt("balasAmetralladoraREGALO" , cantidadAregalar);
		if (regalarBalasRifle)PlayerPrefs.SetInt("balasRifleREGALO" , cantidadAregalar);
		if (regalarBalasGranada)PlayerPrefs.SetInt("balasGranadaREGALO" , cantidadAregalar);            
		if (regalarBalasBazoka)PlayerPrefs.SetInt("balasBazokaREGALO" , cantidadAregalar);     
		sonidoCamara.cargarArma = true;
		Destroy (gameObject);
	}	
	else
	{
	if (regalarBalasPistola)PlayerPrefs.SetInt("balasPistola" , PlayerPrefs.GetInt("balasPistola") + cantidadAregalar);
	if (regalarVida)vidasYpuntos.vidas += 40;
	if (regalarBalasAmetralladora)PlayerPrefs.SetInt("balasAmetralladoraREGALO" , PlayerPrefs.GetInt("balasAmetralladoraREGALO") +  cantidadAregalar);
	if (regalarBalasRifle)PlayerPrefs.SetInt("balasRifleREGALO" , PlayerPrefs.GetInt("balasRifleREGALO") + cantidadAregalar);
	if (regalarBalasGranada)PlayerPrefs.SetInt("balasGranadaREGALO" , PlayerPrefs.GetInt("balasGranadaREGALO") +  cantidadAregalar);            
	if (regalarBalasBazoka)PlayerPrefs.SetInt("balasBazokaREGALO" , PlayerPrefs.GetInt("balasBazokaREGALO") +  cantidadAregalar);  
	sonidoCamara.cargarArma = true;
	Destroy (gameObject);
	}
	}
	}
	public virtual void Main (){}
}
