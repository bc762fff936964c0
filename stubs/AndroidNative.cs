// Stand-in for the Android native plugin: Google Play billing, AdMob banners, Android popups and
// share intents need an Android device and those services, so these plain stand-ins print what the
// phone would show or share. The billing stand-in answers unpaid: a purchase fails and nothing is
// bought; only a test's own call to RegistrarCompra records a purchase.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T unico;

	/// <summary>The live one, or one created on its own object and kept across scenes.</summary>
	public static T instance
	{
		get
		{
			if (unico == null)
			{
				var g = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(g);
				unico = g.AddComponent<T>();
			}
			return unico;
		}
	}
	public static T Instance { get { return instance; } }
}

public class GoogleProductTemplate
{
	public string SKU;
	public string Title;
}

public class GooglePurchaseTemplate
{
	public string SKU;
}

public class BillingResult
{
	public int response;
	public string message;
	public GooglePurchaseTemplate purchase;
	public bool isSuccess { get { return response == 0; } }
	public BillingResult(int response, string message) { this.response = response; this.message = message; }
}

public class AndroidInventory
{
	public readonly List<GoogleProductTemplate> Products = new List<GoogleProductTemplate>();
	internal readonly HashSet<string> comprados = new HashSet<string>();
	public bool IsProductPurchased(string sku) { return comprados.Contains(sku); }
}

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
	public const int BILLING_RESPONSE_RESULT_OK = 0;
	public const int BILLING_RESPONSE_RESULT_USER_CANCELED = 1;

	public static Action<BillingResult> ActionProductPurchased = delegate { };
	public static Action<BillingResult> ActionBillingSetupFinished = delegate { };
	public static Action<BillingResult> ActionRetrieveProducsFinished = delegate { };

	readonly List<string> productos = new List<string>();
	public readonly AndroidInventory Inventory = new AndroidInventory();

	public void AddProduct(string sku) { if (!productos.Contains(sku)) productos.Add(sku); }

	public void LoadStore(string base64EncodedPublicKey)
	{
		ActionBillingSetupFinished(new BillingResult(BILLING_RESPONSE_RESULT_OK, "Setup successful."));
	}

	public void RetrieveProducDetails()
	{
		Inventory.Products.Clear();
		foreach (var sku in productos) Inventory.Products.Add(new GoogleProductTemplate { SKU = sku, Title = sku });
		ActionRetrieveProducsFinished(new BillingResult(BILLING_RESPONSE_RESULT_OK, "Inventory refresh successful."));
	}

	/// <summary>Nobody pays here: every purchase comes back failed.</summary>
	public void Purchase(string sku)
	{
		ActionProductPurchased(new BillingResult(BILLING_RESPONSE_RESULT_USER_CANCELED, "User canceled."));
	}

	public void Consume(string sku)
	{
		Debug.Log("Consume " + sku + ": " + (Inventory.comprados.Remove(sku) ? "consumed" : "not owned"));
	}

	/// <summary>For a test's own use only (internal, seen by the tests alone): records that sku was bought.</summary>
	internal void RegistrarCompra(string sku) { Inventory.comprados.Add(sku); }
}

public enum GADBannerSize { BANNER }
public enum GADInAppResolution { RESOLUTION_SUCCESS = 1 }

public class GoogleMobileAdBanner
{
	public int id;
	public bool IsLoaded { get { return true; } }
	public bool IsOnScreen { get; private set; }
	public void Show() { IsOnScreen = true; Debug.Log("Banner " + id + " shown"); }
	public void Hide() { IsOnScreen = false; Debug.Log("Banner " + id + " hidden"); }
	public void Refresh() { Debug.Log("Banner " + id + " refreshed"); }
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
	public Action<string> OnAdInAppRequest = delegate { };
	/// <summary>The banners live on the phone's side, for the whole run of the app.</summary>
	public static readonly Dictionary<int, GoogleMobileAdBanner> banners = new Dictionary<int, GoogleMobileAdBanner>();
	static int siguiente = 1;

	public void Init(string adUnitId) { Debug.Log("AdMob init " + adUnitId); }

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		var b = new GoogleMobileAdBanner { id = siguiente++ };
		banners[b.id] = b;
		Debug.Log("Banner " + b.id + " created " + anchor + " " + size);
		return b;
	}

	public void DestroyBanner(int id) { banners.Remove(id); Debug.Log("Banner " + id + " destroyed"); }
	public void RecordInAppResolution(GADInAppResolution resolution) { Debug.Log("In-app resolution " + resolution); }
}

public static class AndroidMessage
{
	public static void Create(string title, string message) { Debug.Log("[Popup] " + title + ": " + message); }
}

public static class AN_PoupsProxy
{
	public static void showMessage(string title, string message) { AndroidMessage.Create(title, message); }
}

public static class SA_StatusBar
{
	static string texto = "";
	public static string text { get { return texto; } set { texto = value; Debug.Log("[Status] " + value); } }
}

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
	{
		Debug.Log("[Share " + packageNamePattern + "] " + caption + ": " + message + (texture == null ? "" : " + " + texture.name));
	}
}
