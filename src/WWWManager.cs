/*
 * Loads the four dictionary files from StreamingAssets with WWW and serves their text. StartGame
 * is polled until it returns true and starts the requests only on its first call. GetProgress
 * reports their average progress as a whole percent.
 */
using UnityEngine;
using System.Collections.Generic;

public static class WWWManager
{
	private static string[] fileNames = { "DictFix.xml", "DictPlug.xml", "DictPunch.xml", "DictSearch.xml" };
	private static Dictionary<string, WWW> wwws = null;

	// Opens the data files on the first call; true once all of them are loaded.
	public static bool StartGame()
	{
		if(wwws == null)
		{
			wwws = new Dictionary<string, WWW>();
			foreach(string name in fileNames)
			{
				wwws[name] = new WWW("file://" + Application.streamingAssetsPath + "/" + name);
			}
		}
		foreach(WWW www in wwws.Values)
		{
			if(!www.isDone)
			{
				return false;
			}
		}
		return true;
	}

	public static string GetProgress()
	{
		if(wwws == null)
		{
			return "0%";
		}
		float progress = 0.0f;
		foreach(WWW www in wwws.Values)
		{
			progress += www.progress;
		}
		// For example, progress of 1, 1, 0.5 and 0 averages 0.625 and shows "62%".
		return (int)(progress / wwws.Count * 100) + "%";
	}

	public static string GetText(string fileName)
	{
		if(wwws == null)
		{
			StartGame();
		}
		return wwws[fileName].text;
	}
}
