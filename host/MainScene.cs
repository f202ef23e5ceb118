// The _Main scene: what Unity's scene file would hold, built in the scene's script execution order.
public static partial class MainScene
{
	public static void Build()
	{
		Core();
		Wardrobe();
		Managers();
		Missions();
		Games();
		Shop();
		Services();
		Pieces();
		Eating();
		Triggers();
	}
}
