using UnityEngine;

// The Game_Memory scene: the minigame HUD (LoaderGame), the memory game's managers, the board generator at the origin,
// the main camera with its shake, and the "MemoryBlock" tile template (a prefab outside the generator).
public static class MemoryScene
{
	static GameObject block;

	// The generator clones the template for each board; tiles are tapped through their UIButton (MemoryBlock.Click).
	public static void Prefabs()
	{
		block = Kit.Prefab("MemoryBlock");
		Kit.Add<BoxCollider>(block).size = new Vector3(1, 1, 0.1f);
		MemoryBlock b = Kit.Add<MemoryBlock>(block);
		b.r = Kit.Add<UISprite>(block);
		b.r.spriteName = "Memory_Tile";
		b.pet = Kit.Add<UISprite>("Pet", block);
		b.pet.spriteName = "Memory_Pet";
		b.pet.enabled = false;
		b.answerAnims = Kit.Anim(Kit.Go("Good", block, false), "Memory_Good");
		Kit.OnClick(Kit.Add<UIButton>(block), b, "Click");
		Kit.Add<TileName>(block);
		Kit.Register("Memory/MemoryBlock", block);
	}

	// Host aid, no game script reads tile names: a tile is named "Tile<K>" by its place on the board, K = column * size + row + 1
	// (columns from the left, rows from the bottom), so that click, send and show can tell the tiles apart.
	sealed class TileName : MonoBehaviour
	{
		void Start()
		{
			int k = 0;
			foreach (Transform t in transform.parent) {
				k++;
				if (t == transform)
					break;
			}
			name = "Tile" + k;
		}
	}

	public static void Build()
	{
		LoaderGame l = MinigameHud.Build();
		GameObject hud = l.gameObject;
		MemorySound ms = Kit.Add<MemorySound>();
		ms.soundGO = ms;

		MemoryBlockGenerator g = Kit.Add<MemoryBlockGenerator>();
		g.blockGeneratorGO = g;
		g.block = block;
		MemoryGameManager m = Kit.Add<MemoryGameManager>();
		m.gameManagerGO = m;
		m.blockGenerator = g.transform;
		m.level = 1;
		m.live = 3;
		m.combo = 1;
		m.livesCount = Kit.Label("LivesCount", hud, "9");
		m.livesValue = Kit.Add<UISlider>("LivesBar", hud);
		Kit.OnClick(l.continueButton, m, "Continue");
		Kit.Anim(Kit.Add<Camera>("Main Camera").gameObject, "Camera_Shake");
	}
}
