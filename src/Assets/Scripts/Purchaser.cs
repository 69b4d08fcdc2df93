using System; // For String and StringComparison.
using UnityEngine;
using UnityEngine.Purchasing; // For Unity IAP
using UnityEngine.UI; // For interacting with the debug text.


  /// <summary>
  /// IAP - In App Purchases. Allows the user to purchase new airports etc.
  /// We're using this example code: https://docs.unity3d.com/Manual/UnityIAP.html
  /// </summary>
  public class Purchaser : MonoBehaviour, IStoreListener {
    private static IStoreController m_StoreController; // Reference to the Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // Reference to store-specific Purchasing subsystems.

    // Define 4 products that can be purchased
    public static string productID_toronto_island = "toronto_island";
    public static string productID_rocky_mountain = "rocky_mountain";
    public static string productID_laguardia = "laguardia";
    public static string productID_vancouver = "vancouver";

    // iOS, MacOS, and Android have different productID's. Here we define all 12 product ID's.
    private static string iOS_toronto_island = "com.evsarex.ios_airportmadness3d_toronto_island_b"; // b for the 2021 redo
    private static string iOS_rocky_mountain = "com.evsarex.ios_airportmadness3d_rocky_mountain_b";
    private static string iOS_laguardia = "com.evsarex.ios_airportmadness3d_laguardia_b";
    private static string iOS_vancouver = "com.evsarex.ios_airportmadness3d_vancouver_b";

    private static string mac_toronto_island = "com.evsarex.mac_airportmadness3d_toronto_island";
    private static string mac_rocky_mountain = "com.evsarex.mac_airportmadness3d_rocky_mountain";
    private static string mac_laguardia = "com.evsarex.mac_airportmadness3d_laguardia";
    private static string mac_vancouver = "com.evsarex.mac_airportmadness3d_vancouver";

    private static string android_toronto_island = "com.evsarex.android_airportmadness3d_toronto_island";
    private static string android_rocky_mountain = "com.evsarex.android_airportmadness3d_rocky_mountain";
    private static string android_laguardia = "com.evsarex.android_airportmadness3d_laguardia";
    private static string android_vancouver = "com.evsarex.android_airportmadness3d_vancouver";


    // This code lets a game object get selected by the Inspector window, so we can change the text or the button by referencing it.
    public GameObject TorontoIsland_buy; 
    public GameObject RockyMountain_buy;
    public GameObject LaGuardia_buy;
    public GameObject Vancouver_buy;
    public GameObject RestorePurchasesButton;
    public GameObject pleaseWaitText;
    public GameObject restartText;
    public Text debugText;

    void Start() {
      debugText.text = "Testing...";

      pleaseWaitText.SetActive (false);
      restartText.SetActive (false);

      // Player already owns Toronto Island in the app, so disable the purchase button for it. 
      if (PlayerPrefs.GetInt ("playerOwns_TorontoIsland_b") == 1) {
        TorontoIsland_buy.SetActive (false);
      }

      // Player already owns Rocky Mountain in the app, so disable the purchase button for it. 
      if (PlayerPrefs.GetInt ("playerOwns_RockyMountain_b") == 1) {
        RockyMountain_buy.SetActive (false);
      }

      // Player already owns LaGuardia, so disable the purchase button for it. 
      if (PlayerPrefs.GetInt ("playerOwns_LaGuardia_b") == 1) {
        LaGuardia_buy.SetActive (false);
      }

      // Player already owns Vancouver, so disable the purchase button for it. 
      if (PlayerPrefs.GetInt ("playerOwns_Vancouver_b") == 1) {
        Vancouver_buy.SetActive (false);
      }

      // Player already owns all 4 airports, so disable the Restore button.
      if (PlayerPrefs.GetInt ("playerOwns_TorontoIsland_b") == 1 && PlayerPrefs.GetInt ("playerOwns_RockyMountain_b") == 1 && PlayerPrefs.GetInt ("playerOwns_LaGuardia_b") == 1 && PlayerPrefs.GetInt ("playerOwns_Vancouver_b") == 1) {
        RestorePurchasesButton.SetActive (false);
      }
        



        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null) {
        // Begin to configure our connection to Purchasing
        InitializePurchasing();
      }

    }

    public void InitializePurchasing() {
      // If we have already connected to Purchasing ...
      if (IsInitialized()) {
        // ... we are done here.
        return;
      }

      // Create a builder, first passing in a suite of Unity provided stores.
      var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

      // Add a product to sell / restore by way of its identifier, associating the general identifier
      // with its store-specific identifiers.
      builder.AddProduct(productID_toronto_island, ProductType.NonConsumable, new IDs() {
         { iOS_toronto_island, AppleAppStore.Name },
         { mac_toronto_island, MacAppStore.Name },
         { android_toronto_island, GooglePlay.Name }
      });

      builder.AddProduct(productID_rocky_mountain, ProductType.NonConsumable, new IDs() {
         { iOS_rocky_mountain, AppleAppStore.Name },
         { mac_rocky_mountain, MacAppStore.Name },
         { android_rocky_mountain, GooglePlay.Name }
      });

      builder.AddProduct(productID_laguardia, ProductType.NonConsumable, new IDs() {
         { iOS_laguardia, AppleAppStore.Name },
         { mac_laguardia, MacAppStore.Name },
         { android_laguardia, GooglePlay.Name }
      });

      builder.AddProduct(productID_vancouver, ProductType.NonConsumable, new IDs() {
         { iOS_vancouver, AppleAppStore.Name },
         { mac_vancouver, MacAppStore.Name },
         { android_vancouver, GooglePlay.Name }
      });

      UnityPurchasing.Initialize(this, builder);
    }




    private bool IsInitialized() {
      // Only say we are initialized if both the Purchasing references are set.
      return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    // BuyProductID() only asks the underlying asynchronous store a request to buy the product,
    // the result comes asynchronously in the ProcessPurchase() callback
    public void Buy_toronto_island() {
      BuyProductID(productID_toronto_island);
    }

    public void Buy_rocky_mountain() {
      BuyProductID(productID_rocky_mountain);
    }

    public void Buy_laguardia() {
      BuyProductID(productID_laguardia);
    }

    public void Buy_vancouver() {
      BuyProductID(productID_vancouver);
    }


    void BuyProductID(string productId) {
      // If Purchasing has been initialized ...
      if (IsInitialized()) {
        Product product = m_StoreController.products.WithID(productId);

        // If the look up found a product for this device's store and that product is ready to be sold ... 
        if (product != null && product.availableToPurchase) {
          DebugLog(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
          // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
          m_StoreController.InitiatePurchase(product);
        }
        else {
          DebugLog("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
        }
      }
      // Otherwise ...
      else {
        // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or retrying initialization.
        DebugLog("BuyProductID FAIL. Not initialized.");
      }

      pleaseWaitText.SetActive (true);
      restartText.SetActive (true);
    }
    

    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases() {
      // If Purchasing has not yet been set up ...
      if (!IsInitialized()) {
        // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
        DebugLog("RestorePurchases FAIL. Not initialized.");
        return;
      }

      // If we are running on an Apple device ... 
      if (Application.platform == RuntimePlatform.IPhonePlayer ||
          Application.platform == RuntimePlatform.OSXPlayer) {
        // ... begin restoring purchases
        DebugLog("RestorePurchases started ...");

        // Fetch the Apple store-specific subsystem.
        var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions> ();
        // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
        // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
        apple.RestoreTransactions((result) => {
          // The first phase of restoration. If no more responses are received on ProcessPurchase then 
          // no purchases are available to be restored.
          DebugLog("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
        });
      }
      // Otherwise ...
      else {
        // We are not running on an Apple device. No work is necessary to restore purchases.
        DebugLog("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
      }
      
      pleaseWaitText.SetActive (true);
      restartText.SetActive (true);
    }


    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
      // Purchasing has succeeded initializing. Collect our Purchasing references.
      DebugLog("OnInitialized: PASS");

      // Overall Purchasing system, configured with products for this application.
      m_StoreController = controller;
      // Store specific subsystem, for accessing device-specific store features.
      m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error) {
      // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
      DebugLog("OnInitializeFailed InitializationFailureReason:" + error);
    }



    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
      // A non-consumable product has been purchased by this user.
      if (String.Equals(args.purchasedProduct.definition.id, productID_toronto_island, StringComparison.Ordinal)) {
        DebugLog(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        // The non-consumable item has been successfully purchased, grant this item to the player.
        PlayerPrefs.SetInt ("playerOwns_TorontoIsland_b", 1); //equals 1 if they own it.

        TorontoIsland_buy.SetActive (false);

        pleaseWaitText.SetActive (false);
        restartText.SetActive (false);
      }
      // A non-consumable product has been purchased by this user.
      else if (String.Equals(args.purchasedProduct.definition.id, productID_rocky_mountain, StringComparison.Ordinal)) {
        DebugLog(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        // The non-consumable item has been successfully purchased, grant this item to the player.

        PlayerPrefs.SetInt ("playerOwns_RockyMountain_b", 1); //equals 1 if they own it.

        RockyMountain_buy.SetActive (false);

        pleaseWaitText.SetActive (false);
        restartText.SetActive (false);
      }

      // A non-consumable product has been purchased by this user.
      else if (String.Equals(args.purchasedProduct.definition.id, productID_laguardia, StringComparison.Ordinal)) {
        DebugLog(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        // The non-consumable item has been successfully purchased, grant this item to the player.

        PlayerPrefs.SetInt ("playerOwns_LaGuardia_b", 1); //equals 1 if they own it.

        LaGuardia_buy.SetActive (false);

        pleaseWaitText.SetActive (false);
        restartText.SetActive (false);
      }

      // A non-consumable product has been purchased by this user.
      else if (String.Equals(args.purchasedProduct.definition.id, productID_vancouver, StringComparison.Ordinal)) {
        DebugLog(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        // The non-consumable item has been successfully purchased, grant this item to the player.

        PlayerPrefs.SetInt ("playerOwns_Vancouver_b", 1); //equals 1 if they own it.

        Vancouver_buy.SetActive (false);

        pleaseWaitText.SetActive (false);
        restartText.SetActive (false);
      }

      // Or ... an unknown product has been purchased by this user.
      else {
        DebugLog(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));

        pleaseWaitText.SetActive (false);
        restartText.SetActive (false);
      }

      // Return a flag indicating whether this product has completely been received, or if the application needs 
      // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
      // saving purchased products to the cloud, and when that save is delayed. 
      return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
      // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
      // this reason with the user to guide their troubleshooting actions.
      DebugLog(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));

      pleaseWaitText.SetActive (false);
    }



    //-----------------
    //The debug log lets us know how our purchase or restore attempt is going, and is helpful for debugging problems.

    public void DebugLog(string debugString) {
      debugText.text += "\n";
      debugText.text += debugString;
    }

  
  }
