/*
 * Starts the Heyzap SDK, optionally opening its mediation test suite and prefetching a video ad.
 * Update then shows ads when static flags are set, clearing each flag so that one request shows
 * one ad.
 */
using UnityEngine;
using System;

[Serializable]
public class mediacionHeyzap:MonoBehaviour{
	public bool dispararSiempreUnaVez;
	public static bool disparoPublicidadIntersticial;
	public static bool disparoMuestraVideo;
	public float tiempoFloat;
	public bool testeoPrendido;
	public bool voyAusarVideo;
	public void Start(){

		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		if (testeoPrendido)
		Heyzap.HeyzapAds.ShowMediationTestSuite();
		if (voyAusarVideo)
			Heyzap.HZVideoAd.Fetch();


	}

	public void Update(){
		if (dispararSiempreUnaVez){

			if (tiempoFloat>= -1)
			tiempoFloat+=Time.deltaTime;

			if (tiempoFloat>0.2f){
				disparoPublicidadIntersticial=true;
				// Setting -10 stops the timer, since it only advances from -1 upward, so the
				// automatic interstitial fires once.
				tiempoFloat=-10;
			}
		}
		if (disparoPublicidadIntersticial){
			dispararSiempreUnaVez=false;
			disparoPublicidadIntersticial=false;
			Heyzap.HZInterstitialAd.Show();
		}
		if (disparoMuestraVideo){
			disparoMuestraVideo=false;
			Heyzap.HZVideoAd.Show();
		}
	}

}
