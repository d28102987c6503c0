// Stand-in for Unity IAP (UnityEngine.Purchasing): products and the IAP button the shop's buttons carry.
// A plain stand-in: there is no store. The store stand-in answers unpaid (purchase failed) unless a
// test's own call sets StoreStandIn.Pays.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public string id;
    }

    public class Product
    {
        public ProductDefinition definition;
        public Product(string id) { definition = new ProductDefinition { id = id }; }
    }

    /// <summary>The store's answer to a purchase or a restore.</summary>
    public static class StoreStandIn
    {
        /// <summary>False: every purchase fails unpaid. Only a test sets it.</summary>
        public static bool Pays;
        /// <summary>Product ids the store's account owns: each paid purchase adds its id.</summary>
        public static readonly List<string> Owned = new List<string>();

        public static bool Purchase(string productId)
        {
            Debug.Log("Store: " + productId + (Pays ? " paid" : " unpaid, purchase failed"));
            if (Pays) Owned.Add(productId);
            return Pays;
        }

        public static List<string> Restore()
        {
            Debug.Log("Store: restore " + (Pays ? string.Join(", ", Owned) : "unpaid, nothing restored"));
            return Pays ? new List<string>(Owned) : new List<string>();
        }
    }

    /// <summary>
    /// Sits beside a Button: a press buys productId (Purchase) or hands every owned product back
    /// (Restore) through onPurchaseComplete; a refused purchase calls nothing.
    /// </summary>
    public class IAPButton : MonoBehaviour
    {
        public enum ButtonType { Purchase, Restore }
        public ButtonType buttonType;
        public string productId;
        public UnityEvent<Product> onPurchaseComplete = new UnityEvent<Product>();

        void Awake()
        {
            GetComponent<Button>().onClick.AddListener(Press);
        }

        void Press()
        {
            if (buttonType == ButtonType.Restore)
            {
                foreach (string id in StoreStandIn.Restore()) onPurchaseComplete.Invoke(new Product(id));
            }
            else if (StoreStandIn.Purchase(productId)) onPurchaseComplete.Invoke(new Product(productId));
        }
    }
}
