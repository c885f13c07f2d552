/*
 * Keeps the player's numbers in a table under dotted names of the form kind.game.category.level,
 * with ".N" added for a finished word N, and rewrites the whole file on every set. load must run
 * before any read, since it rebuilds the table from disk. Money, unlocks, Word Punch high scores,
 * best scores and finished words all share get and set.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

// The save: one "name=value" line per number. A name that is not there is 0.
public class SaveMemory
{
	public static SaveMemory Instance = new SaveMemory();

	private Dictionary<string, int> data = new Dictionary<string, int>();

	private string path
	{
		get { return Application.persistentDataPath + "/save.txt"; }
	}

	public void load(System.Action callback)
	{
		data = new Dictionary<string, int>();
		// With no file, the table stays empty and the callback still runs.
		if(File.Exists(path))
		{
			foreach(string line in File.ReadAllLines(path))
			{
				string[] pair = line.Split('=');
				// Each line splits at '='; a repeated name keeps its last value.
				data[pair[0]] = int.Parse(pair[1]);
			}
		}
		callback();
	}

	public int getMoney()
	{
		return get("money");
	}

	public void plusMoney(int money)
	{
		set("money", getMoney() + money);
	}

	public bool getAccess(Game.Type game, Category.Type category, Level.Type level)
	{
		// Beginner is always open; any other level needs a stored 1.
		return level == Level.Type.beginner || get(key("access", game, category, level)) == 1;
	}

	public void setAccess(Game.Type game, Category.Type category, Level.Type level)
	{
		set(key("access", game, category, level), 1);
	}

	public int getHighScoreWordPunch(Category.Type category, Level.Type level)
	{
		return get(key("highscore", Game.Type.Punch, category, level));
	}

	public void saveHighScoreWordPunch(Category.Type category, Level.Type level, int score)
	{
		set(key("highscore", Game.Type.Punch, category, level), score);
	}

	public List<bool> getFixList(Category.Type category, Level.Type level)
	{
		// The list's length is the dictionary's count, so the dictionaries must be loaded first.
		return getFinishList(Game.Type.Fix, category, level, DictFix.Instance.getNumber(category, level));
	}

	public List<bool> getPlugList(Category.Type category, Level.Type level)
	{
		return getFinishList(Game.Type.Plug, category, level, DictPlug.Instance.getNumber(category, level));
	}

	/// <summary>
	/// Word 3, for example, is stored under the finish key with ".3" appended.
	/// </summary>
	public void setFinish(Game.Type game, Category.Type category, Level.Type level, int no)
	{
		set(key("finish", game, category, level) + "." + no, 1);
	}

	public int getBestScore(Game.Type game, Category.Type category, Level.Type level)
	{
		return get(key("best", game, category, level));
	}

	public void saveBestScore(Game.Type game, Category.Type category, Level.Type level, int score)
	{
		set(key("best", game, category, level), score);
	}

	private List<bool> getFinishList(Game.Type game, Category.Type category, Level.Type level, int number)
	{
		List<bool> list = new List<bool>();
		for(int i = 0; i < number; i++)
		{
			list.Add(get(key("finish", game, category, level) + "." + i) == 1);
		}
		return list;
	}

	private string key(string name, Game.Type game, Category.Type category, Level.Type level)
	{
		return name + "." + game + "." + category + "." + level;
	}

	private int get(string name)
	{
		int value;
		data.TryGetValue(name, out value);
		return value;
	}

	private void set(string name, int value)
	{
		data[name] = value;
		// Each set writes every pair, so the file mirrors the table; the line order follows the
		// dictionary's enumeration.
		List<string> lines = new List<string>();
		foreach(KeyValuePair<string, int> pair in data)
		{
			lines.Add(pair.Key + "=" + pair.Value);
		}
		// The folder is created first so that the write has a directory to go into.
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllLines(path, lines.ToArray());
	}
}
