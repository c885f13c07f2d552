/*
 * loadXML parses the text that WWWManager fetched for the subclass's fileName, makes each child
 * element of the root an entry through read, then calls back. getNumber and get find lists by the
 * enums' ToString names, so the category and level attributes must spell them exactly.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

// What DictFix, DictPlug, DictPunch and DictSearch share: one XML file of entries,
// kept in file order and by category and level.
public abstract class Dict<T>
{
	protected List<T> all = new List<T>();
	private Dictionary<string, List<T>> table = new Dictionary<string, List<T>>();

	protected abstract string fileName { get; }

	protected abstract T read(XmlElement element);

	public void loadXML(System.Action callback)
	{
		// Both stores are replaced, so a second load does not duplicate entries.
		all = new List<T>();
		table = new Dictionary<string, List<T>>();

		XmlDocument document = new XmlDocument();
		document.LoadXml(WWWManager.GetText(fileName));
		foreach(XmlElement element in document.DocumentElement.SelectNodes("*"))
		{
			T entry = read(element);
			all.Add(entry);
			getList(element.GetAttribute("category"), element.GetAttribute("level")).Add(entry);
		}
		callback();
	}

	public int getNumber(Category.Type category, Level.Type level)
	{
		return getList(category.ToString(), level.ToString()).Count;
	}

	protected T get(Category.Type category, Level.Type level, int i)
	{
		return getList(category.ToString(), level.ToString())[i];
	}

	private List<T> getList(string category, string level)
	{
		string name = category + "/" + level;
		// A pair with no entries gets an empty list, so getNumber returns 0 for it instead of
		// failing.
		if(!table.ContainsKey(name))
		{
			table[name] = new List<T>();
		}
		return table[name];
	}

	protected static List<string> split(string text)
	{
		// An absent attribute reads as empty and gives no items rather than one empty string;
		// "a,b" gives "a" and "b".
		if(text == string.Empty)
		{
			return new List<string>();
		}
		return new List<string>(text.Split(','));
	}

	protected static Group readGroup(XmlElement element)
	{
		Group group = new Group();
		group.key = split(element.GetAttribute("key"));
		group.mean = split(element.GetAttribute("mean"));
		group.type = split(element.GetAttribute("type"));
		group.start = element.GetAttribute("start");
		group.prefix = split(element.GetAttribute("prefix"));
		group.suffix = split(element.GetAttribute("suffix"));
		return group;
	}
}
