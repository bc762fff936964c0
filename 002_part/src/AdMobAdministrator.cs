/*
 * Manages one bottom-centred ad banner through the shared Android ad controller. Awake initialises
 * the controller with the unit id and subscribes to its in-app request event. The public methods
 * then create, show, hide, refresh and destroy that one banner. Show and hide act only after the
 * banner has loaded, and only when its on-screen state would change.
 */
using UnityEngine;

public class AdMobAdministrator : MonoBehaviour {
	private const string MY_BANNERS_AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";

	/// <summary>
	/// Null until crearBanner runs and again after destruirBanner, so repeated crearBanner calls do
	/// not stack banners.
	/// </summary>
	private GoogleMobileAdBanner bottomBanner;

	// Use this for initialization, when the component is added, before any banner is created
	void Awake () {
		//crear banner
		SA_Singleton<AndroidAdMobController>.instance.Init( MY_BANNERS_AD_UNIT_ID );
		
		//events
		SA_Singleton<AndroidAdMobController>.instance.OnAdInAppRequest += OnInAppRequest;
	}
	
	// Update is called once per frame
	void Update () {

	}

	//crear, ocultar, destruir y actualizar banner

	public void crearBanner(){
		if(bottomBanner == null){
			bottomBanner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner( TextAnchor.LowerCenter, GADBannerSize.BANNER );
		}
	}
	
	public void ocultaBanner(){
		if(bottomBanner != null && bottomBanner.IsLoaded && bottomBanner.IsOnScreen) {
			bottomBanner.Hide();
		}
	}

	public void muestraBanner(){
		if(bottomBanner != null && bottomBanner.IsLoaded && !bottomBanner.IsOnScreen) {
			bottomBanner.Show();
		}
	}

	public void actualizaBanner(){
		if(bottomBanner.IsLoaded && bottomBanner.IsOnScreen) {
			bottomBanner.Refresh();
		}
	}

	public void destruirBanner(){
		if(bottomBanner.IsLoaded) {
			// The controller destroys by id; clearing the field afterwards lets crearBanner build
			// a new banner.
			SA_Singleton<AndroidAdMobController>.instance.DestroyBanner(bottomBanner.id);
			bottomBanner = null;
		}
	}
	
	private void OnInAppRequest(string productId) {
		AN_PoupsProxy.showMessage("In App Request", "In App Request for product Id: " +  productId + " received");
		// Every request is reported as resolved successfully after its product id is shown.
		SA_Singleton<AndroidAdMobController>.instance.RecordInAppResolution(GADInAppResolution.RESOLUTION_SUCCESS);
	}
}
