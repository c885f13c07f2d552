/*
 * Word Punch entry: right and wrong word lists, filled by DictPunch.
 */
using UnityEngine;
using System.Collections.Generic;

public class Subset
{
	public List<string> right;
	public List<string> wrong;
}
