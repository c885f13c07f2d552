/*
 * A dictionary entry as filled by Dict.readGroup: split attribute lists and one start string.
 */
using UnityEngine;
using System.Collections.Generic;

public class Group
{
	public List<string> key;
	public List<string> mean;
	public List<string> type;
	public string start;
	public List<string> prefix;
	public List<string> suffix;
}
