/*
 * Registers eight one-time Google Play products with the Android billing manager, connects to the
 * store, and stores ownership of each product as an ObscuredPrefs integer flag keyed "pp" plus the
 * SKU, where 1 means owned. Control runs Start → IniciarTienda → LoadStore, and the setup-finished
 * event then asks for product details. When those details arrive, ownership is copied from the
 * inventory into the flags. A successful purchase event sets the one matching flag. Update shows
 * all eight flags in the mensaje label every frame, and reestableceCompras rewrites them from the
 * inventory, including zeros.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;

public class InAppBillingAdministrator : MonoBehaviour {
    /*
        Aqui declaro los productos a mostrar
    */

    public const string NO_ADS = "xs_no_ads";
    /// <summary>
    /// The SKU constants double as case labels in OnProcessingPurchasedProduct, so they must stay
    /// distinct compile-time constants; each one's prefs key is "pp" followed by the SKU, e.g.
    /// TRACK_NEON → "ppxs_track_neon".
    /// </summary>
    public const string TRACK_NEON = "xs_track_neon";
    public const string TRACK_NIGHT = "xs_track_night";
    public const string TRACK_PIXEL = "xs_track_pixel";
    public const string CAR_BLOCKS = "xs_car_blocks";
    public const string CAR_ICECREAM = "xs_car_icecream";
    public const string CAR_FXS = "xs_car_fxs";
    public const string CAR_UFO = "xs_car_ufo";

    /// <summary>
    /// Handed unchanged to LoadStore in IniciarTienda.
    /// </summary>
    public const string PUB_KEY = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";

    /// <summary>
    /// Set only at the end of IniciarTienda, so later calls on this component return before adding
    /// products or subscribing the static handlers a second time.
    /// </summary>
    bool ListnersAdded = false;
    /// <summary>
    /// Must be assigned in the scene, since Update writes to it every frame.
    /// </summary>
    public Text mensaje;

    void Start() {
        /*
            Llama a la funcion iniciar tienda.
        */

        IniciarTienda();
    }

    // Update is called once per frame
    void Update() {
        // The text is rebuilt from the eight stored flags each frame, so a flag written by any
        // handler shows up on the next frame.
        mensaje.text = "Valor Publicidad: "+ ObscuredPrefs.GetInt("ppxs_no_ads") 
                        + " \nValor TrackNeon: "+ ObscuredPrefs.GetInt("ppxs_track_neon")
                        + " \nValor TrackNight: "+ ObscuredPrefs.GetInt("ppxs_track_night")
                        + " \nValor TrackPixel: "+ ObscuredPrefs.GetInt("ppxs_track_pixel")
                        + " \nValor CarBlocks: "+ ObscuredPrefs.GetInt("ppxs_car_blocks")
                        + " \nValor CarIceCream: "+ ObscuredPrefs.GetInt("ppxs_car_icecream")
                        + " \nValor CarFXS: "+ ObscuredPrefs.GetInt("ppxs_car_fxs")
                        + " \nValor CarUFO: "+ ObscuredPrefs.GetInt("ppxs_car_ufo");
    }

    /// <summary>
    /// Becomes true only after product details load successfully; it is static, so every instance
    /// shares it.
    /// </summary>
    static bool _isInited = false;
    static Dictionary<string, int> pj;

    public void IniciarTienda() {
        Debug.Log("ingreso a: IniciarTienda ");

        // A repeat call would otherwise register the products again and attach each handler twice,
        // so every event would run it twice.
        if (ListnersAdded == true) {
            return;
        }
        /*
            Antes de empezar con la tienda me aseguro de añadir mis productos en la in-app!
        */

        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(NO_ADS);
        // All products are added before LoadStore so the manager knows every SKU when the store
        // connects.
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(TRACK_NEON);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(TRACK_NIGHT);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(TRACK_PIXEL);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(CAR_BLOCKS);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(CAR_ICECREAM);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(CAR_FXS);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.AddProduct(CAR_UFO);

        /*
            Añado tambien las diferentes escuchas o listeners del sistema.
         */

        AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
        // Both handlers are static. OnBillingConnected unsubscribes itself on its first call, but
        // OnProductPurchased stays attached for every later purchase.
        AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;

        // Called last, after the handlers are attached, so the setup-finished event has a listener
        // when it fires.
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.LoadStore(PUB_KEY);

        /*
            Y marco que me asegure de añadir las escuchas.
        */

        ListnersAdded = true;
    }

    public void compraProducto(string sku) {
        Debug.Log("ingreso a: compraProducto ");

        // Ownership is checked in the local inventory first. Only an unowned SKU starts the Play
        // purchase flow, and its flag is set later by OnProductPurchased, not here.
        if (!SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.IsProductPurchased(sku)) {
            SA_Singleton<AndroidInAppPurchaseManager>.Instance.Purchase(sku);
        }
        else {
            AndroidMessage.Create("Product purchase error", "This product can only be purchased once.");
        }

    }

    public void consumirProducto(string sku) {
        Debug.Log("ingreso a: consumirProducto ");

        // Passes the SKU straight to the manager; no prefs flag is changed here.
        SA_Singleton<AndroidInAppPurchaseManager>.Instance.Consume(sku);
    }

    public void reestableceCompras() {
        // Each of the eight blocks writes either 1 or 0, so a flag that was 1 drops to 0 when the
        // inventory no longer lists that product, unlike UpdateStoreData, which only writes 1.
        if (SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.IsProductPurchased(NO_ADS)) {
            ObscuredPrefs.SetInt("ppxs_no_ads",1);
        } else {
            ObscuredPrefs.SetInt("ppxs_no_ads",0);
        }
        
        if (SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.IsProductPurchased(TRACK_NEON)) {
            ObscuredPrefs.SetInt("ppxs_track_neon",1);
        } else {
            ObscuredPrefs.SetInt("ppxs_track_neon",0);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.IsProductPurchased(TRACK_NIGHT)) {
            ObscuredPrefs.SetInt("ppxs_track_night",1);
        } else {
            ObscuredPrefs.SetInt("ppxs_track_night",0);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.IsProductPurchased(TRACK_PIXEL)) {
            ObscuredPrefs.SetInt("ppxs_track_pixel",1);
        } else {
            ObscuredPrefs.SetInt("ppxs_track_pixel",0);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.IsProductPurchased(CAR_BLOCKS)) {
            ObscuredPrefs.SetInt("ppxs_car_blocks",1);
        } else {
            ObscuredPrefs.SetInt("ppxs_car_blocks",0);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.IsProductPurchased(CAR_ICECREAM)) {
            ObscuredPrefs.SetInt("ppxs_car_icecream",1);
        } else {
            ObscuredPrefs.SetInt("ppxs_car_icecream",0);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.IsProductPurchased(CAR_FXS)) {
            ObscuredPrefs.SetInt("ppxs_car_fxs",1);
        } else {
            ObscuredPrefs.SetInt("ppxs_car_fxs",0);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.IsProductPurchased(CAR_UFO)) {
            ObscuredPrefs.SetInt("ppxs_car_ufo",1);
        } else {
            ObscuredPrefs.SetInt("ppxs_car_ufo",0);
        }
    }

    /*
        Funciones Asociadas a capturar mensajes de la tienda.
    */

    private static void OnProductPurchased(BillingResult result) {
        /*
            Este mensaje se envia cuando el usuario completa la compra del producto.
            Tengo que tener en cuenta no asumir que se completo bien la compra, asique tengo 
            que verificar si el resultado es el verdadero.
        */

        if (result.isSuccess) {
            // Flags change only on success; the purchase's SKU picks which flag is set.
            OnProcessingPurchasedProduct(result.purchase);
        } else {
            // On failure the response code and message go into a dialog, and the stored flags are
            // left as they were.
            AndroidMessage.Create("Product Purchase Failed", result.response.ToString() + " " + result.message);
        }

        Debug.Log("Purchased Responce: " + result.response.ToString() + " " + result.message);
        Debug.Log("ingreso a: OnProductPurchased ");
    }

    private static void OnBillingConnected(BillingResult result) {
        /*
            Se envia cuando se termina de configurar la tienda en el cliente.
        */

        AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;

        // Product details are requested only after a successful connection. The handler is
        // attached before the request so the finishing event is not missed.
        if (result.isSuccess) {
            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
            SA_Singleton<AndroidInAppPurchaseManager>.Instance.RetrieveProducDetails();
        }

        // The status bar shows the result whether the connection succeeded or failed.
        SA_StatusBar.text = "Connection Response: " + result.response.ToString() + " " + result.message.ToString();
        Debug.Log("Connection Response: " + result.response.ToString() + " " + result.message);
    }

    private static void OnRetrieveProductsFinised(BillingResult result) {
        /*
            Se envia cuando se termina la consulta de los producto´s creados y se muestran los valores.
        */

        AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;

        // On failure _isInited stays false and the flags are not touched.
        if (result.isSuccess) {
            UpdateStoreData();
            _isInited = true;
        } else {
            Debug.Log(result.message);
        }

        Debug.Log("ingreso a: OnRetrieveProductsFinised");
    }

    /*
        Funciones asociadas a capturar información del listado de prodcutos
    */
    private static void UpdateStoreData() {
        /*
            Ahora cargo la lista de productos actualmente disponibles en mi objeto
            que me resumira los productos en aquellos disponibles y aquellos comprados.
        */

        foreach (GoogleProductTemplate template in SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.Products) {
            // Logs only; the loop changes no state.
            Debug.Log("Loaded product: " + template.Title);
        }

        // Each block can only raise a flag to 1, so a flag already at 1 stays 1 even when the
        // inventory no longer reports that product.
        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.IsProductPurchased(NO_ADS)) {
            ObscuredPrefs.SetInt("ppxs_no_ads",1);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.IsProductPurchased(TRACK_NEON)) {
            ObscuredPrefs.SetInt("ppxs_track_neon",1);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.IsProductPurchased(TRACK_NIGHT)) {
            ObscuredPrefs.SetInt("ppxs_track_night",1);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.IsProductPurchased(TRACK_PIXEL)) {
            ObscuredPrefs.SetInt("ppxs_track_pixel",1);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.IsProductPurchased(CAR_BLOCKS)) {
            ObscuredPrefs.SetInt("ppxs_car_blocks",1);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.IsProductPurchased(CAR_ICECREAM)) {
            ObscuredPrefs.SetInt("ppxs_car_icecream",1);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.IsProductPurchased(CAR_FXS)) {
            ObscuredPrefs.SetInt("ppxs_car_fxs",1);
        }

        if (SA_Singleton<AndroidInAppPurchaseManager>.instance.Inventory.IsProductPurchased(CAR_UFO)) {
            ObscuredPrefs.SetInt("ppxs_car_ufo",1);
        }

        Debug.Log("ingreso a: UpdateStoreData ");
    }

    private static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) {
        Debug.Log("ingreso a: OnProcessingPurchasedProduct1 ");

        // A SKU that matches none of the eight constants falls through every case and writes
        // nothing.
        switch (purchase.SKU) {
            case NO_ADS:
                ObscuredPrefs.SetInt("ppxs_no_ads",1);
                break;
            case TRACK_NEON:
                ObscuredPrefs.SetInt("ppxs_track_neon",1);
                break;
            case TRACK_NIGHT:
                ObscuredPrefs.SetInt("ppxs_track_night",1);
                break;
            case TRACK_PIXEL:
                ObscuredPrefs.SetInt("ppxs_track_pixel",1);
                break;
            case CAR_BLOCKS:
                ObscuredPrefs.SetInt("ppxs_car_blocks",1);
                break;
            case CAR_ICECREAM:
                ObscuredPrefs.SetInt("ppxs_car_icecream",1);
                break;
            case CAR_FXS:
                ObscuredPrefs.SetInt("ppxs_car_fxs",1);
                break;
            case CAR_UFO:
                ObscuredPrefs.SetInt("ppxs_car_ufo",1);
                break;
        }
        
        Debug.Log("ingreso a: OnProcessingPurchasedProduct2");
    }

}
