/*
 * Wraps an Android Java purchase object so the ads API can read its product id and report how the
 * purchase was resolved, forwarding each call to the Java object.
 */
using UnityEngine;

namespace GoogleMobileAds.Android
{
    internal class CustomInAppPurchase : GoogleMobileAds.Api.ICustomInAppPurchase
    {
        private AndroidJavaObject purchase;

        public CustomInAppPurchase(AndroidJavaObject purchase)
        {
            this.purchase = purchase;
        }

        public string ProductId
        {
            get
            {
                return purchase.Call<string>("getProductId");
            }
        }

        public void RecordResolution(GoogleMobileAds.Api.PurchaseResolutionType resolution)
        {
            // The enum is passed as its underlying int value.
            purchase.Call("recordResolution", (int)resolution);
        }
    }
}
