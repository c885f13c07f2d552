using UnityEngine;

// Word Plug's entries are read as Word Fix's are.
public class DictPlug : DictFix
{
	public static new DictPlug Instance = new DictPlug();

	protected override string fileName
	{
		get { return "DictPlug.xml"; }
	}
}
