/*
 * Word Fix's entries: each element of DictFix.xml becomes a Group, fetched by category, level and
 * position.
 */
using UnityEngine;
using System.Xml;

public class DictFix : Dict<Group>
{
	public static DictFix Instance = new DictFix();

	protected override string fileName
	{
		get { return "DictFix.xml"; }
	}

	protected override Group read(XmlElement element)
	{
		return readGroup(element);
	}

	public Group getGroup(Category.Type category, Level.Type level, int i)
	{
		return get(category, level, i);
	}
}
