/*
 * Turns a category enum name into a display name by upper-casing its first letter, so adjective
 * becomes "Adjective".
 */
using UnityEngine;

public class Category
{
	public enum Type { actor, adjective, adverb, negative, noun, verb }

	public static string getName(Type type)
	{
		string name = type.ToString();
		return name.Substring(0, 1).ToUpper() + name.Substring(1);
	}
}
