/*
 * Starts the game on a fresh save holding only a money line, then checks that Home opens with the
 * version shown, the saved money is read, and each dictionary holds as many entries as its XML
 * file has.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	/// <summary>
	/// Counts the root element's direct children, one per dictionary entry.
	/// </summary>
	static int entries(string file)
	{
		return XDocument.Load(Path.Combine(Application.streamingAssetsPath, file)).Root.Elements().Count();
	}

	/// <summary>
	/// Sums getNumber over every category and level pair.
	/// </summary>
	static int count<T>(Dict<T> dict)
	{
		return System.Enum.GetValues(typeof(Category.Type)).Cast<Category.Type>()
			.Sum(c => System.Enum.GetValues(typeof(Level.Type)).Cast<Level.Type>().Sum(l => dict.getNumber(c, l)));
	}

	[Fact]
	public void LoadingLoadsTheDataAndTheSaveThenOpensHome()
	{
		Play.NewSave();
		// CreateDirectory does nothing if the folder already exists.
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "save.txt"), "money=123\n");

		Program.Start();

		Assert.Equal("Home", Application.loadedLevelName);
		Assert.Contains("Version: VERSION : 1.14", Program.Screen());
		Assert.Equal(123, SaveMemory.Instance.getMoney());
		Assert.Equal(entries("DictFix.xml"), count(DictFix.Instance));
		Assert.Equal(entries("DictPlug.xml"), count(DictPlug.Instance));
		Assert.Equal(entries("DictPunch.xml"), count(DictPunch.Instance));
		Assert.Equal(entries("DictSearch.xml"), DictSearch.Instance.getWordSimilarity("").Count);
	}
}
