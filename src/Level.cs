/*
 * Difficulty levels; getName capitalises the first letter, so beginner gives "Beginner".
 */
using UnityEngine;

public class Level
{
	public enum Type { beginner, intermediate, expert }

	public static string getName(Type type)
	{
		string name = type.ToString();
		return name.Substring(0, 1).ToUpper() + name.Substring(1);
	}
}
