using System.Linq;
using System.Reflection;
using EasyMobile;

// The prefabs that Resources.Load must find and the project's EasyMobile settings, registered once per session before _Main loads.
public static class Prefabs
{
	public static void Register()
	{
		// The store's product list holds the ids that Controller names.
		EM_Settings.InAppPurchasing.Products = typeof(Controller).GetFields(BindingFlags.NonPublic | BindingFlags.Static)
			.Where(f => f.IsLiteral && f.Name.StartsWith("IAP")).Select(f => new IAPProduct((string)f.GetRawConstantValue())).ToArray();
		MainScene.CorePrefabs();
		MainScene.WardrobePrefabs();
		MainScene.ShopPrefabs();
		NinjaStickScene.Prefabs();
		MemoryScene.Prefabs();
	}
}
