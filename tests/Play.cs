using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Engine and game state are static: tests run one at a time, each on a new save.
public static class Play
{
	public static void NewSave()
	{
		// A new folder per test, so no save from an earlier test is read.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "wordgame-tests", Guid.NewGuid().ToString());
		Player.buildScene = Scenes.Build;
		WWWManager.StartGame();
		DictFix.Instance.loadXML(() => { });
		DictPlug.Instance.loadXML(() => { });
		DictPunch.Instance.loadXML(() => { });
		DictSearch.Instance.loadXML(() => { });
		SaveMemory.Instance.load(() => { });
	}

	// Opens the scene as the editor's Play does, and lets it settle.
	public static void Open(string scene)
	{
		Application.LoadLevel(scene);
		// One second lets the scene's start-up run.
		Program.Run(1);
	}
}
