using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace CompleteProject
{
    // Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
    public class Purchaser : MonoBehaviour, IStoreListener
    {
        /// <summary>
        /// Static store references mean a Purchaser created in a later scene finds the store
        /// already set up and skips initialization.
        /// </summary>
        void Start()
        {
            // If we haven't set up the Unity Purchasing reference
            if (m_StoreController == null)
            {
                // Begin to configure our connection to Purchasing
                InitializePurchasing();
            }
        }

        /// <summary>
        /// Initialization is asynchronous; the store can be used only after OnInitialized has
        /// stored both references.
        /// </summary>
        public void InitializePurchasing() 
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            { 
                // ... we are done here.
                return;
            }

            // Create a builder, first passing in a suite of Unity provided stores.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            // Add a product to sell / restore by way of its identifier, associating the general identifier
            // with its store-specific identifiers.
            builder.AddProduct(IAPController.kProductIDConsumable, ProductType.Consumable);
            // Each product ID is registered as consumable, so the store lets the player buy it
            // again any number of times.
            builder.AddProduct(IAPController.kProductIDConsumable_two, ProductType.Consumable);
            builder.AddProduct(IAPController.kProductIDConsumable_three, ProductType.Consumable);
            builder.AddProduct(IAPController.kProductIDConsumable_four, ProductType.Consumable);
            // Continue adding the non-consumable product.
            builder.AddProduct(IAPController.kProductIDNonConsumable, ProductType.NonConsumable);
            // And finish adding the subscription product. Notice this uses store-specific IDs, illustrating
            // if the Product ID was configured differently between Apple and Google stores. Also note that
            // one uses the general kProductIDSubscription handle inside the game - the store-specific IDs 
            // must only be referenced here. 
			builder.AddProduct(IAPController.kProductIDSubscription, ProductType.Subscription, new IDs(){
				{ kProductNameAppleSubscription, AppleAppStore.Name },
				{ kProductNameGooglePlaySubscription, GooglePlay.Name },
			});

			// Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
			// and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
			UnityPurchasing.Initialize (this, builder);
        }


        /// <summary>
        /// Both references are assigned together in OnInitialized, so either one being null means
        /// setup has not finished or has failed.
        /// </summary>
        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }


        /// <summary>
        /// Each Buy method only starts a purchase; the result comes later through ProcessPurchase
        /// or OnPurchaseFailed.
        /// </summary>
        public void BuyConsumable()
        {
            // Buy the consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(IAPController.kProductIDConsumable);
        }

        public void BuyConsumable_two()
        {
            BuyProductID(IAPController.kProductIDConsumable_two);
        }

        public void BuyConsumable_three()
        {
            BuyProductID(IAPController.kProductIDConsumable_three);
        }

        public void BuyConsumable_four()
        {
            BuyProductID(IAPController.kProductIDConsumable_four);
        }

        public void BuyNonConsumable()
        {
            // Buy the non-consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(IAPController.kProductIDNonConsumable);
        }


        public void BuySubscription()
        {
            // Buy the subscription product using its the general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            // Notice how we use the general product identifier in spite of this ID being a subscription
            // in the example. You do not need to worry about the different store-specific IDs for 
            // subscription products. Just be sure to also setup termms of sale in iTunesConnect for iOS,
            // and for Google Play either setup same named subscripion product ID or setup base plan.
            BuyProductID(IAPController.kProductIDSubscription);
        }


        /// <summary>
        /// Purchases fail quietly with a log line if the store is not ready or the product is
        /// unknown or unavailable on this device's store.
        /// </summary>
        void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                    // asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                // retrying initiailization.
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }


        // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
        // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                // Restoring on Apple needs the extension provider, which is set only once
                // initialization succeeds.
                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // ... begin restoring purchases
                Debug.Log("RestorePurchases started ...");

                // Fetch the Apple store-specific subsystem.
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                #pragma warning disable 618               
                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) => {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
                #pragma warning restore 618
            }
            // Otherwise ...
            else
            {
                // We are not running on an Apple device. No work is necessary to restore purchases.
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }

        /// <summary>
        /// Unity IAP calls this once setup succeeds; IsInitialized stays false until both
        /// references are assigned here.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            Debug.Log("OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;
        }


        /// <summary>
        /// Nothing retries after a failure, so purchases stay blocked until InitializePurchasing is
        /// called again.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }


        /// <summary>
        /// Called for every completed purchase and for every purchase restored on Apple, for all
        /// product types.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // A consumable product has been purchased by this user.
            string productID = args.purchasedProduct.definition.id;
            // Each consumable tier grants its clover, with half again on the first buy of that tier.
            string[] tiers = { IAPController.kProductIDConsumable, IAPController.kProductIDConsumable_two,
                IAPController.kProductIDConsumable_three, IAPController.kProductIDConsumable_four };
            int tier = Array.IndexOf(tiers, productID);
            if (tier >= 0)
            {
                int how = new int[] { 60, 300, 680, 1280 }[tier];
                if (C_Date.XYC_FirstBuy[tier] == 0)
                {
                    how += how / 2;
                    C_Date.XYC_FirstBuy[tier] = 1;
                }
                C_Date.XYC_ChongZhiDuoShao += how;
                C_pan_XingYunCao.changeXingYunCao(how);
                C_Client.show_buyXYC(how);
            }
            // Returning Complete tells Unity IAP the transaction is finished, so it is not
            // delivered again on the next launch.
            return PurchaseProcessingResult.Complete;
        }


        /// <summary>
        /// The log shows the store-specific ID, not the general identifier used elsewhere in the
        /// game.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", 
                product.definition.storeSpecificId, failureReason));
        }

		// NOTE !!!  IMPORTANT !!!  You do NOT need to edit the code below this line to use Unity IAP. 

		private static IStoreController m_StoreController;          // The Unity Purchasing system.
		/// <summary>
		/// Both references stay null until OnInitialized runs; being static, they are shared by
		/// every Purchaser instance.
		/// </summary>
		private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

		// Product identifiers for all products capable of being purchased: 
		// "convenience" general identifiers for use with Purchasing, and their store-specific identifier 
		// counterparts for use with and outside of Unity Purchasing. Define store-specific identifiers 
		// also on each platform's publisher dashboard (iTunes Connect, Google Play Developer Console, etc.)

		// Apple App Store-specific product identifier for the subscription product.
		private static string kProductNameAppleSubscription =  "com.unity3d.subscription.new";

		// Google Play Store-specific product identifier subscription product.
		private static string kProductNameGooglePlaySubscription =  "com.unity3d.subscription.original"; 
    }
}
