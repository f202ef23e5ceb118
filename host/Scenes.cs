using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The scenes in the build, in build index order; each builder is followed by the field filling of what it made.
public static class Scenes
{
	public static void Register()
	{
		Add("_Main", MainScene.Build);
		Add("Visit_Player", VisitScene.Build);
		Add("Game_Memory", MemoryScene.Build);
		Add("Game_NinjaStick", NinjaStickScene.Build);
	}

	static void Add(string name, Action build)
	{
		EngineHost.RegisterScene(name, () => {
			HashSet<GameObject> kept = new HashSet<GameObject>(EngineHost.Objects);
			build();
			Filler.Fill(EngineHost.Objects.Where(go => !kept.Contains(go)).ToList());
		});
	}
}
