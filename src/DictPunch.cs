/*
 * Word Punch's entries: each element of DictPunch.xml becomes a Subset of comma-separated right
 * and wrong words, fetched by category, level and position.
 */
using UnityEngine;
using System.Xml;

public class DictPunch : Dict<Subset>
{
	public static DictPunch Instance = new DictPunch();

	protected override string fileName
	{
		get { return "DictPunch.xml"; }
	}

	protected override Subset read(XmlElement element)
	{
		Subset subset = new Subset();
		subset.right = split(element.GetAttribute("right"));
		subset.wrong = split(element.GetAttribute("wrong"));
		return subset;
	}

	public Subset getSubset(Category.Type category, Level.Type level, int i)
	{
		return get(category, level, i);
	}
}
