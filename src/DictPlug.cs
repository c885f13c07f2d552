using UnityEngine;
using System.Xml;

public class DictPlug : Dict<Group>
{
	public static DictPlug Instance = new DictPlug();

	protected override string fileName
	{
		get { return "DictPlug.xml"; }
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
