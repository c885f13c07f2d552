/*
 * Word Search's entries as Groups, plus a lookup that ranks groups by how many leading characters
 * their best key shares with typed text, ignoring case.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class DictSearch : Dict<Group>
{
	public static DictSearch Instance = new DictSearch();

	protected override string fileName
	{
		get { return "DictSearch.xml"; }
	}

	protected override Group read(XmlElement element)
	{
		return readGroup(element);
	}

	// The groups whose key shares the longest beginning with text (all of them on a tie).
	public List<Group> getWordSimilarity(string text)
	{
		text = text.ToLower();
		List<Group> groups = new List<Group>();
		// Starting below any possible length means the first group always sets the best.
		int best = -1;
		foreach(Group group in all)
		{
			int length = 0;
			foreach(string key in group.key)
			{
				int same = sameBeginning(key.ToLower(), text);
				if(same > length)
				{
					length = same;
				}
			}
			if(length > best)
			{
				best = length;
				groups.Clear();
			}
			if(length == best)
			{
				groups.Add(group);
			}
		}
		return groups;
	}

	/// <summary>
	/// "plug" against "plum" gives 3; an empty string on either side gives 0.
	/// </summary>
	private int sameBeginning(string a, string b)
	{
		int i = 0;
		while(i < a.Length && i < b.Length && a[i] == b[i])
		{
			i++;
		}
		return i;
	}
}
