// Stand-in for EasyMobile's InAppPurchasing: the store is unavailable, so it never initialises and no purchase completes.
using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace EasyMobile {
	public class IAPProduct {
		public readonly string Name;

		public IAPProduct(string name) { Name = name; }
	}

	public static class InAppPurchasing {
#pragma warning disable 67
		public static event Action InitializeSucceeded;
#pragma warning restore 67
		public static event Action<IAPProduct> PurchaseCompleted;

		public static void Purchase(string productName) {
			Debug.Log("Store: purchase of " + productName + " not completed (store unavailable)");
		}

		// The store sent no product data.
		public static ProductMetadata GetProductLocalizedData(string productName) { return null; }

		// Test hook: only a test's own call may raise it (no start, setting or host command does).
		public static void RaisePurchaseCompleted(string productName) {
			IAPProduct product = Array.Find(EM_Settings.InAppPurchasing.Products, p => p.Name == productName);
			if (product == null) throw new ArgumentException("no such product: " + productName);
			if (PurchaseCompleted != null) PurchaseCompleted(product);
		}
	}
}
